/*
 * Plays the minigame result screen. Start hides the gold and order labels, records their starting
 * values, spawns the character and picks which rematch button to show. StartDirection then reveals
 * the banner, character and board in turn before setting m_bHitCount. LateUpdate runs three
 * chained counters through flags: hit count, then gold, then order money. Each counter's
 * completion raises the next flag, and the last one starts ButtonDirection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResultUI_MiniGame : MonoBehaviour
{
    /// <summary>
    /// Doubles the counting speed of the three counters only; the coroutines' waits ignore it.
    /// </summary>
    private float timeScale = 2.0f;
    public GameObject charRoot = null;
    public UISprite m_spriteWinLose = null;
    public UILabel m_labelTime = null;
    public TweenScale m_TweenWinLose = null;
    private TweenPosition m_TweenChar = null;
    public TweenPosition m_TweenPointBoard = null;
    public TweenPosition m_TweenRematch = null;
    public TweenPosition m_TweenEnd = null;
    public UILabel m_labelTicket = null;
    public UILabel m_labelGold = null;
    public UILabel m_labelGoldUp = null;
    public UILabel m_labelOrder = null;
    public UILabel m_labelOrderUp = null;
    public UILabel m_AdText = null;

    public GameObject m_Rematch;
    public GameObject m_RematchAD;

    private bool m_bHitCount = false;
    private bool m_bGoldUp = false;
    private bool m_bOrderUp = false;
    private float m_curhitCount = 0.0f;
    private float m_hitCount = 0.0f;
    private float m_Gold = 0.0f;
    private float m_Order = 0.0f;
    /// <summary>
    /// Shared by all three counters. It is not cleared when the hit counter ends, so the gold
    /// counter begins at the speed the hit counter reached. It is reset to 0 after gold and again
    /// after order.
    /// </summary>
    private float accTime = 0f;
    
    void Awake()
    {
        if (GameMng.bResolution34)
            charRoot.transform.localScale *= 0.75f;
    }

    void Start()
    {
        m_labelGold.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_gold);
        m_labelOrder.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_orderMoney);
        m_labelGoldUp.text = string.Format("+{0}", Singleton<Util>.Instance.GetNumberFormat(Singleton<PlayerData>.Instance.miniGameGold));
        m_labelOrderUp.text = string.Format("+{0}", Singleton<Util>.Instance.GetNumberFormat(Singleton<PlayerData>.Instance.miniGameOrder));
        m_labelGold.gameObject.SetActive(false);
        m_labelGoldUp.gameObject.SetActive(false);
        m_labelOrder.gameObject.SetActive(false);
        m_labelOrderUp.gameObject.SetActive(false);
        // The counters start from the stored gold and order money and climb by the minigame
        // rewards shown in the +labels.
        m_Gold = Singleton<ResouceDB>.Instance.m_gold;
        m_Order = Singleton<ResouceDB>.Instance.m_orderMoney;
        

        SoundMng.sharedManager.PlayMusic("Result_Win", false);
        // Must come before SetStartPos, which resets m_TweenChar, a tween that only SetChar
        // assigns.
        SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);

        m_hitCount = Singleton<PlayerData>.Instance.miniGameShootCount;

        m_labelTicket.text = Singleton<ResouceDB>.Instance.m_miniGameCount.ToString();

        m_AdText.text = Singleton<StringMng>.Instance.Get(1138);
        // Decided once in Start: the ad-backed rematch button replaces the plain one while a
        // minigame ad is enabled.
        if(Singleton<ResouceDB>.Instance.IsEnableMiniGameAd() == true)
        {
            m_Rematch.SetActive(false);
            m_RematchAD.SetActive(true);
        }
        else
        {
            m_Rematch.SetActive(true);
            m_RematchAD.SetActive(false);
        }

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
        // When a minigame can't start, the error with the remaining time appears only if no ad is
        // available; otherwise the method returns without a message.
        if (Singleton<ResouceDB>.Instance.MiniGameAble() == false)
        {
            if(UnityAds.GetInstance().MiniGameAdEnable() == false)
                GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_MiniGameErr, MiniGameTimer.GetInstance().GetRemainTime()));
            return;
        }
        else
        {
            MiniGameRequestController.GetInstance().MiniGameStart();
        }
        
    }

    public void OnEnd()
    {
        if (GameMng.GetInstance().IsShowReview())
        {
            GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward, GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
        }
        else
            Singleton<DBControllerRefer>.Instance.GoMainScene();
    }

    private void SetChar(int charID)
    {
        string strResource = Singleton<StringMng>.Instance.Sum("Prefab/ResultCharacter/CharacterResult", charID);
        GameObject Obj = PrefabCacheMng.Instantiate(strResource, strResource);
        Vector3 temp = Obj.transform.localScale;
        Obj.transform.parent = charRoot.transform;
        Obj.transform.localScale = temp;
        Obj.transform.FindChild("TalkBox").gameObject.SetActive(false);
        m_TweenChar = Obj.GetComponent<TweenPosition>();
    }

    IEnumerator StartDirection()
    {
        yield return new WaitForSeconds(1.0f);

        m_spriteWinLose.gameObject.SetActive(true);
        m_TweenWinLose.enabled = true;
        yield return new WaitForSeconds(m_TweenWinLose.duration);

        m_TweenChar.enabled = true;
        yield return new WaitForSeconds(m_TweenChar.duration);

        m_TweenPointBoard.enabled = true;
        yield return new WaitForSeconds(m_TweenPointBoard.duration);

        m_bHitCount = true;
    }

    void LateUpdate()
    {
        if (m_bHitCount)
        {
            accTime += Time.deltaTime;

            // With timeScale 2 and 0.02 s frames, the value reads 0.04, 0.12 and 0.24 after three
            // frames. The "0" format shows it rounded to a whole number.
            m_curhitCount += accTime * timeScale;
            if (m_curhitCount >= m_hitCount)
            {
                m_curhitCount = m_hitCount;
                m_bHitCount = false;
                // The gold block further down runs in this same LateUpdate call, so accTime
                // receives a second deltaTime this frame.
                m_bGoldUp = true;
                m_labelGold.gameObject.SetActive(true);
            }
            m_labelTime.text = string.Format("{0:0}", m_curhitCount);
        }

        if (m_bGoldUp)
        {
            accTime += Time.deltaTime;

            m_Gold += accTime * timeScale;
            // The target is the reward plus the stored gold: with 1000 stored and 50 won, the
            // label counts from 1000 to 1050. The float is truncated to int both for this test and
            // for the label.
            if ((int)m_Gold >= Singleton<PlayerData>.Instance.miniGameGold + Singleton<ResouceDB>.Instance.m_gold)
            {
                m_Gold = Singleton<PlayerData>.Instance.miniGameGold + Singleton<ResouceDB>.Instance.m_gold;
                m_bGoldUp = false;
                m_bOrderUp = true;
                m_labelOrder.gameObject.SetActive(true);
                m_labelGoldUp.gameObject.SetActive(true);
                accTime = 0f;
            }
            m_labelGold.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Gold);
        }

        if (m_bOrderUp)
        {
            accTime += Time.deltaTime;

            m_Order += accTime * timeScale;
            if ((int)m_Order >= Singleton<PlayerData>.Instance.miniGameOrder + Singleton<ResouceDB>.Instance.m_orderMoney)
            {
                m_Order = Singleton<PlayerData>.Instance.miniGameOrder + Singleton<ResouceDB>.Instance.m_orderMoney;
                m_bOrderUp = false;
                m_labelOrder.gameObject.SetActive(true);
                m_labelOrderUp.gameObject.SetActive(true);
                accTime = 0f;
                // Only the end of the order phase starts the buttons, so they appear after all
                // three counters have finished.
                StartCoroutine(ButtonDirection());
            }
            m_labelOrder.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Order);
        }
    }

    IEnumerator ButtonDirection()
    {
        yield return new WaitForSeconds(0.5f);

        m_TweenRematch.enabled = true;
        yield return new WaitForSeconds(m_TweenRematch.duration);

        m_TweenEnd.enabled = true;
    }
}
