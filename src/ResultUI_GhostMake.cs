/*
 * Plays the result screen of a ghost run. Start fills the price and gold labels, spawns the
 * selected character and resets every tween, then runs StartDirection, which reveals the banner,
 * the character and the point board in turn. Once the board is in, m_bTimer is set and LateUpdate
 * counts the time label up to a stored run time. Reaching that time starts ButtonDirection, which
 * slides in the rematch and end buttons that OnReMatch and OnEnd handle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResultUI_GhostMake : MonoBehaviour
{
    private float timeScale = 1.0f;
    public GameObject charRoot = null;
    public UISprite m_spriteWinLose = null;
    public UILabel m_labelTime = null;
    public TweenScale m_TweenWinLose = null;
    private TweenPosition m_TweenChar = null;
    public TweenPosition m_TweenPointBoard = null;
    public TweenPosition m_TweenRematch = null;
    public TweenPosition m_TweenEnd = null;
    public UILabel m_labelPrice = null;
    public UILabel m_labelGold = null;

    private bool m_bTimer = false;
    private float m_curTime = 0.0f;
    private float m_playTime = 0.0f;
    /// <summary>
    /// Grows by every frame's deltaTime while the timer runs and is never cleared, so the counter
    /// speeds up the longer it runs.
    /// </summary>
    private float accTime = 0f;

    void Awake()
    {
        if (GameMng.bResolution34)
            charRoot.transform.localScale *= 0.75f;
    }

    void Start()
    {
        m_labelPrice.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ConstData>.Instance.ReMakeGhostPrice);
        m_labelGold.text = string.Format("({0})", Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_gold));

        SoundMng.sharedManager.PlayMusic("Result_Win", false);
        // Must run before SetStartPos, because SetChar is what assigns m_TweenChar; in the other
        // order SetStartPos would hit a null tween.
        SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);

        // The counter's target is element 5 of the player ghost's time list, so that list needs at
        // least six entries.
        m_playTime = Singleton<GhostData>.Instance.playerGhost.timeList[5];

        SetStartPos();
        StartCoroutine(StartDirection());
    }

    private void SetStartPos()
    {
        m_spriteWinLose.gameObject.SetActive(false);
        m_TweenWinLose.enabled = false;
        m_TweenWinLose.ResetToBeginning();
        m_TweenChar.enabled = false;
        m_TweenChar.ResetToBeginning();
        m_TweenPointBoard.enabled = false;
        m_TweenPointBoard.ResetToBeginning();
        m_TweenRematch.enabled = false;
        m_TweenRematch.ResetToBeginning();
        m_TweenEnd.enabled = false;
        m_TweenEnd.ResetToBeginning();
    }

    public void OnReMatch()
    {
        // Gold equal to ReMakeGhostPrice is enough; only a smaller amount shows message 1077.
        if (Singleton<ResouceDB>.Instance.m_gold < Singleton<ConstData>.Instance.ReMakeGhostPrice)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1077));
            return;
        }

        Singleton<DBControllerRefer>.Instance.RequesMakeGhost(false);
    }

    public void OnEnd()
    {
        if(GameMng.GetInstance().IsShowReview())
        {
            GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward, GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
        }
        else
            Singleton<DBControllerRefer>.Instance.GoMainScene();
    }

    private void SetChar(int charID)
    {
        string strResource = Singleton<StringMng>.Instance.Sum("Prefab/ResultCharacter/CharacterResult", charID);
        // The prefab's local scale is saved and written back after reparenting, because assigning
        // transform.parent keeps world scale. Under a charRoot scaled to 0.75, a local scale of 1
        // would otherwise become about 1.33 and cancel the shrink.
        GameObject Obj = PrefabCacheMng.Instantiate(strResource, strResource);
        Vector3 temp = Obj.transform.localScale;
        Obj.transform.parent = charRoot.transform;
        Obj.transform.localScale = temp;
        Obj.transform.FindChild("TalkBox").gameObject.SetActive(false);
        m_TweenChar = Obj.GetComponent<TweenPosition>();
    }

    IEnumerator StartDirection()
    {
        yield return new WaitForSeconds(1.0f * timeScale);

        m_spriteWinLose.gameObject.SetActive(true);
        m_TweenWinLose.enabled = true;
        yield return new WaitForSeconds(m_TweenWinLose.duration * timeScale);

        m_TweenChar.enabled = true;
        yield return new WaitForSeconds(m_TweenChar.duration * timeScale);

        m_TweenPointBoard.enabled = true;
        yield return new WaitForSeconds(m_TweenPointBoard.duration * timeScale);

        m_bTimer = true;
    }

    void LateUpdate()
    {
        if (m_bTimer)
        {
            accTime += Time.deltaTime;

            // Adds the growing accTime rather than deltaTime, so the value rises quadratically. At
            // a steady 0.02 s per frame it reads 0.02, 0.06 and 0.12 after three frames. It is
            // then clamped to m_playTime so the label ends on the exact run time.
            m_curTime += accTime * timeScale;
            if (m_curTime >= m_playTime)
            {
                m_curTime = m_playTime;
                m_bTimer = false;
                StartCoroutine(ButtonDirection());
            }
            m_labelTime.text = string.Format("{0:0.000}", m_curTime);
        }
    }

    IEnumerator ButtonDirection()
    {
        yield return new WaitForSeconds(0.5f * timeScale);

        m_TweenRematch.enabled = true;
        yield return new WaitForSeconds(m_TweenRematch.duration * timeScale);

        m_TweenEnd.enabled = true;
    }
}
