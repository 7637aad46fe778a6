/*
 * A shared singleton of one-shot boolean signals passed between screens. Each flag has a public
 * getter, a private setter and a method that sets it. Other code raises a flag through that
 * method; a listener polls it, acts, and clears it by calling the same method with false, as UIVS
 * does with stopVsUI and WaitingRoom does with startPvp. All flags start false as auto-property
 * defaults.
 */
using UnityEngine;

public class UpdateFlag : Singleton<UpdateFlag> {

    public void StartPvp(bool enabled)
    {
        startPvp = enabled;
    }

    /// <summary>
    /// Begins the found-match sequence in WaitingRoom. WaitingRoom clears it in Start so an earlier
    /// value cannot trigger it, and clears it again in LateUpdate just before acting.
    /// </summary>
    public bool startPvp
    {
        get;
        private set;
    }

    public void MainUpdate(bool enabled)
    {
        mainUpdate = enabled;
    }

    public bool mainUpdate
    {
        get;
        private set;
    }

    public void GunSelectUpdate(bool enabled)
    {
        gunSelectUpdate = enabled;
    }

    public bool gunSelectUpdate
    {
        get;
        private set;
    }

    public void CharSelectUpdate(bool enabled)
    {
        charSelectUpdate = enabled;
    }

    public bool charSelectUpdate
    {
        get;
        private set;
    }

    public void MailUpdate(bool enabled)
    {
        mailUpdate = enabled;
    }

    public bool mailUpdate
    {
        get;
        private set;
    }

    public void IconSelectUpdata(bool enable)
    {
        iconSelectUpdate = enable;
    }

    public bool iconSelectUpdate
    {
        get;
        private set;
    }

    public void AchieveUpdate(bool enable)
    {
        achieveUpdate = enable;
    }

    public bool achieveUpdate
    {
        get;
        private set;
    }

    public void StatusUpdate(bool enable)
    {
        statusUpdate = enable;
    }

    public bool statusUpdate
    {
        get;
        private set;
    }

    public void ShopUpdate(bool enable)
    {
        shopUpdate = enable;
    }

    public bool shopUpdate
    {
        get;
        private set;
    }

    public void FollowUpdate(bool enable)
    {
        followUpdate = enable;
    }

    /// <summary>
    /// Set to true by WaitingRoomFriend.Start.
    /// </summary>
    public bool followUpdate
    {
        get;
        private set;
    }

    public void ResultActionPoint(bool enable)
    {
        resultActionPoint = enable;
    }

    public bool resultActionPoint
    {
        get;
        private set;
    }

    public void StopVsUI(bool enable)
    {
        stopVsUI = enable;
    }

    /// <summary>
    /// Read by UIVS.LateUpdate, which stops its coroutines and resets the flag.
    /// </summary>
    public bool stopVsUI
    {
        get;
        private set;
    }

    public void CrossShockRefresh(bool enable)
    {
        crossShockRefresh = enable;
    }

    public bool crossShockRefresh
    {
        get;
        private set;
    }
}
