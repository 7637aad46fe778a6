/*
 * Runs the wait screen for a friend match, using the same target and circle sequence as
 * WaitingRoom but with no ghost timer. Start plays search music, hides the target, shows a tip and
 * the cancel text, and raises UpdateFlag.followUpdate. FindAction is public and is not called
 * within this class. It hides the cancel button, stops coroutines and the circle spin, and runs
 * TargetToCenter, which ends by changing to the VsUI scene. OnGoMain backs out by disconnecting
 * DBController and returning to the main UI.
 */
using UnityEngine;
using System.Collections;

public class WaitingRoomFriend : MonoBehaviour
{

    private static WaitingRoomFriend instance;

    public TweenAlpha tweenTarget;
    public TweenRotation tweenCircle;
    public TweenRotation tweenCircleOut;
    public GameObject searchingLabel;
    public GameObject startEffect;
    public UILabel tipLabel;
    public UILabel cancelLabel;
    public GameObject CancelBtn;

    public static WaitingRoomFriend GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(WaitingRoomFriend)) as WaitingRoomFriend;

            if (!instance)
                Debug.LogError("There needs to be one active WaitingRoomFriend script on a GameObject in your scene.");
        }

        return instance;
    }

    void Start()
    {
        SoundMng.sharedManager.PlayMusic("Search", true);

        HideTarget();

        tipLabel.text = Singleton<StringMng>.Instance.GetTip();

        cancelLabel.text = Singleton<StringMng>.Instance.Get(1071);

        Singleton<UpdateFlag>.Instance.FollowUpdate(true);

        PlayUI.bLoseSendBestTime = false;

    }

    public void FindAction()
    {
        // The cancel button is hidden as soon as a match is found, before the countdown to VsUI
        // starts.
        CancelBtn.SetActive(false);

        StopAllCoroutines();

        tweenCircle.enabled = false;

        searchingLabel.SetActive(false);

        StartCoroutine(TargetToCenter());
    }

    IEnumerator TargetToCenter()
    {
        yield return new WaitForSeconds(CircleReturnToZero());

        yield return new WaitForSeconds(ShowTarget());
        startEffect.SetActive(true);
        SoundMng.sharedManager.PlaySound("Fire_02");

        yield return new WaitForSeconds(1.5f);

        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
    }

    float ShowTarget()
    {
        tweenTarget.gameObject.SetActive(true);

        tweenTarget.ResetToBeginning();
        tweenTarget.enabled = true;

        return tweenTarget.duration;
    }

    void HideTarget()
    {
        tweenTarget.gameObject.SetActive(false);
        tweenTarget.enabled = false;
    }

    /// <summary>
    /// Same half-turn rule as WaitingRoom: a z of 30 turns to 180 over 0.5 s.
    /// </summary>
    float CircleReturnToZero()
    {
        tweenCircleOut.style = UITweener.Style.Once;
        tweenCircleOut.from = tweenCircleOut.GetComponent<Transform>().localRotation.eulerAngles;

        Vector3 to = Vector3.zero;

        if (tweenCircleOut.from.z < 180)
        {
            to.z = 180;
        }
        else if (tweenCircleOut.from.z < 360)
        {
            to.z = 360;
        }

        tweenCircleOut.to = to;
        tweenCircleOut.duration = 0.5f;

        tweenCircleOut.ResetToBeginning();
        tweenCircleOut.enabled = true;

        return tweenCircleOut.duration;
    }

    public void OnGoMain()
    {
        // Stops any TargetToCenter in progress, so it cannot change to VsUI after the player has
        // left for the main UI.
        StopAllCoroutines();

        DBController.GetInstance().Disconnect();

        GameMng.GetInstance().GoMainUI();
    }

    void Destroy()
    {
        StopAllCoroutines();
    }
}
