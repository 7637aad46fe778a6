/*
 * Plays the PvP result screen for a win or a loss. Start calls SetResult, which spawns either the
 * player's or the opponent's character and fills the change labels. It also updates win and loss
 * streak counters kept in PlayerPrefs. StartDirection then reveals banner, character, talk box and
 * board in turn. StartBoardDirection begins a chain in LateUpdate: rank points, then gold, then
 * the wins count, linked by flags and a shared accTime. ButtonDirection shows the revenge and
 * grade-up elements, slides in the buttons, syncs the result, and offers an upgrade trip after two
 * straight losses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResultUI_PVP : MonoBehaviour
{
    
    private float timeScale = 1.0f;
    public GameObject charRoot = null;
    public UISprite m_spriteWinLose = null;
    public UILabel m_labelRank = null;
    public UILabel m_labelPoint = null;
    public UILabel m_labelGold = null;
    public UILabel m_labelWins = null;
    private UILabel m_labelTalkBox = null;
    public UILabel m_labelPointUpDown = null;
    public UILabel m_labelGoldUp = null;
    public UILabel m_labelWinUp = null;
    public UILabel m_labelPrice = null;
    public UILabel m_labelCurrent = null;
    public UILabel m_labelGradeUpMessage = null;

    public GameObject m_Revenge;
    public GameObject m_GradeUP;
    public GameObject m_GradeUPMessage;
    public UI2DSprite m_GradeSprite;

    private float m_Gold = 0f;
    private float m_Point = 0f;
    private float m_Win = 0f;
    private bool m_bIsWin = false;
    private bool m_bGoldUp = false;
    private bool m_bPointUp = false;
    private bool m_bWinUp = false;

    public TweenScale m_TweenWinLose = null;
    private TweenPosition m_TweenChar = null;
    private TweenAlpha m_TweenTalkBox = null;
    public TweenPosition m_TweenPointBoard = null;
    public TweenPosition m_TweenRematch = null;
    public TweenPosition m_TweenEnd = null;
    /// <summary>
    /// Speed of the active counter, shared by the point, gold and wins phases. It is reset to 0
    /// when the points and gold phases end, so each phase starts slow and speeds up.
    /// </summary>
    private float accTime = 0f;

    void Awake()
    {
        // Kept hidden until ButtonDirection finds a grade change.
        m_GradeUPMessage.SetActive(false);

        if (GameMng.bResolution34)
            charRoot.transform.localScale *= 0.75f;
    }

    void Start()
    {
        m_labelGradeUpMessage.text = Singleton<StringMng>.Instance.Get(1104);

        m_GradeUP.SetActive(false);

        Singleton<PvpData>.Instance.FirstMatch(false);
        m_Revenge.SetActive(false);

        if (Singleton<PlayData>.Instance.m_bIsWin)
        {
            SoundMng.sharedManager.PlayMusic("Result_Win", false);
        }
        else
        {
            SoundMng.sharedManager.PlayMusic("Result_Lose", false);
        }

        m_labelPrice.text = string.Format("x{0}", Singleton<ConstData>.Instance.PVP_ConsumePoint);
        m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
        // SetResult must run before SetStartPos, because its SetChar call assigns m_TweenChar,
        // m_TweenTalkBox and m_labelTalkBox, which both use.
        SetResult(Singleton<PlayData>.Instance.m_bIsWin);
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
        m_TweenTalkBox.enabled = false;
        m_TweenTalkBox.ResetToBeginning();
        m_TweenPointBoard.enabled = false;
        m_TweenPointBoard.ResetToBeginning();
        m_TweenRematch.enabled = false;
        m_TweenRematch.ResetToBeginning();
        m_TweenEnd.enabled = false;
        m_TweenEnd.ResetToBeginning();


        m_labelRank.gameObject.SetActive(false);
        m_labelPoint.gameObject.SetActive(false);
        m_labelGold.gameObject.SetActive(false);
        m_labelWins.gameObject.SetActive(false);
        m_labelPointUpDown.gameObject.SetActive(false);
        m_labelGoldUp.gameObject.SetActive(false);
        m_labelWinUp.gameObject.SetActive(false);
        // The counters start at the stored gold, rank points and wins, and animate toward those
        // values adjusted by the match result.
        m_Gold = Singleton<ResouceDB>.Instance.m_gold;
        m_Point = Singleton<ResouceDB>.Instance.m_rankPoint;
        m_Win = Singleton<ResouceDB>.Instance.m_wins;
        m_labelPoint.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Point);
        
    }

    public void OnReMatch()
    {
        // An amount equal to PVP_ConsumePoint is enough; below it, message 1076 is shown and
        // nothing else happens.
        if(Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.PVP_ConsumePoint)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1076));
            return;
        }

        // The connection is closed before the scene change to the battle lobby.
        DBController.GetInstance().Disconnect();
        Singleton<DBControllerRefer>.Instance.GoBattleLobby();
    }

    public void OnEnd()
    {
        if (GameMng.GetInstance().IsShowReview())
        {
            GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward, GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
        }
        else
        {
            DBController.GetInstance().Disconnect();
            Singleton<DBControllerRefer>.Instance.GoMainScene();
        }
            
    }

    public void SetResult(bool bIsWin)
    {
        m_bIsWin = bIsWin;
        if (m_bIsWin)
        {
            // A win shows the player's own character. A loss spawns the opponent's character from
            // PvpData and uses that character's win line in the talk box.
            SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
            m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0013";
            m_labelTalkBox.text = Singleton<PlayerData>.Instance.SelectChar.m_dialogueWin;
            // The bracketed hex prefixes are label colour tags: yellow for a gain here, red for a
            // loss below.
            m_labelPointUpDown.text = Singleton<StringMng>.Instance.Sum("[ffff00]", "+", Singleton<Util>.Instance.GetNumberFormat(Singleton<PvpData>.Instance.m_resultRankPoint));
            m_labelWinUp.text = "[ffff00]+1";

            // "WIN" and "LOST" hold consecutive counts: each result increments its own key and
            // zeroes the other. Two losses in a row therefore leave "LOST" at 2, which
            // ButtonDirection checks.
            int nWinCount = PlayerPrefs.GetInt("WIN");
            nWinCount++;
            PlayerPrefs.SetInt("WIN", nWinCount);
            PlayerPrefs.SetInt("LOST", 0);
            
        }
        else
        {
            SetChar(Singleton<PvpData>.Instance.m_charData.m_charID);
            m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0005";
            m_labelTalkBox.text = Singleton<PvpData>.Instance.m_charData.m_dialogueWin;
            m_labelPointUpDown.text = Singleton<StringMng>.Instance.Sum("[ff0000]", "-", Singleton<Util>.Instance.GetNumberFormat(Singleton<PvpData>.Instance.m_resultRankPoint));
            // On a loss the wins counter runs down to 0, so this label shows minus the whole
            // stored count.
            m_labelWinUp.text = string.Format("[ff0000]-{0}", Singleton<ResouceDB>.Instance.m_wins);

            int nLostCount = PlayerPrefs.GetInt("LOST");
            nLostCount++;
            PlayerPrefs.SetInt("LOST", nLostCount);
            PlayerPrefs.SetInt("WIN", 0);
            
        }
        PlayerPrefs.Save();
        m_labelGoldUp.text = Singleton<StringMng>.Instance.Sum("+", Singleton<Util>.Instance.GetNumberFormat(Singleton<PvpData>.Instance.m_resultGold));
    }

    private void SetChar(int charID)
    {
        string strResource = Singleton<StringMng>.Instance.Sum("Prefab/ResultCharacter/CharacterResult", charID);
        GameObject Obj = PrefabCacheMng.Instantiate(strResource, strResource);
        Vector3 temp = Obj.transform.localScale;
        Obj.transform.parent = charRoot.transform;
        Obj.transform.localScale = temp;
        // The talk box tween and label come from the spawned prefab, so they change whenever
        // SetChar runs.
        m_TweenTalkBox = Obj.transform.FindChild("TalkBox").GetComponent<TweenAlpha>();
        m_labelTalkBox = Obj.transform.FindChild("TalkBox").FindChild("Label").GetComponent<UILabel>();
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

        m_TweenTalkBox.enabled = true;
        yield return new WaitForSeconds(m_TweenTalkBox.duration * timeScale);

        m_TweenPointBoard.enabled = true;
        yield return new WaitForSeconds(m_TweenPointBoard.duration * timeScale);

       StartBoardDirection();

    }

    private void StartBoardDirection()
    {
        m_labelRank.gameObject.SetActive(true);
        m_labelPoint.gameObject.SetActive(true);

        m_labelRank.text = RankColor.GetRankColorText(Singleton<PvpData>.Instance.m_resultRank);
        // Starts the point phase with accTime at 0. The gold and wins phases follow from
        // SetRankPointState and the gold block.
        m_bPointUp = true;
        accTime = 0f;
        
    }

    void LateUpdate()
    {
        if(m_bPointUp && m_bIsWin)
        {
            accTime += Time.deltaTime;
            m_Point += accTime * timeScale;
            // On a win the target is the stored points plus the result points: 1200 plus 25 counts
            // up to 1225. The comparison uses the truncated int.
            if ((int)m_Point >= Singleton<PvpData>.Instance.m_resultRankPoint + Singleton<ResouceDB>.Instance.m_rankPoint)
            {
                SetRankPointState();
            }

            m_labelPoint.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Point);            
        }
        else if(m_bPointUp == true && m_bIsWin == false)
        {
            accTime += Time.deltaTime;
            m_Point -= accTime * timeScale;
            // On a loss the counter runs down to the stored points minus the result points: 1200
            // minus 25 stops at 1175.
            if((int)m_Point <= Singleton<ResouceDB>.Instance.m_rankPoint - Singleton<PvpData>.Instance.m_resultRankPoint)
            {
                SetRankPointState();
            }

            m_labelPoint.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Point);
        }

        if (m_bGoldUp)
        {
            accTime += Time.deltaTime;

            m_Gold += accTime * timeScale;
            // The gold phase ends at the stored gold plus the match gold, then reveals the wins
            // label and starts the wins phase from a zero accTime.
            if ((int)m_Gold >= Singleton<PvpData>.Instance.m_resultGold + Singleton<ResouceDB>.Instance.m_gold)
            {
                m_Gold = Singleton<PvpData>.Instance.m_resultGold + Singleton<ResouceDB>.Instance.m_gold;
                m_bGoldUp = false;
                m_bWinUp = true;
                m_labelWins.gameObject.SetActive(true);
                m_labelGoldUp.gameObject.SetActive(true);
                accTime = 0f;
            }
            m_labelGold.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Gold);
        }

        if (m_bWinUp)
        {
            accTime += Time.deltaTime;

            if (m_bIsWin)
            {
                m_Win += accTime * timeScale;
                // On a win the wins counter climbs to PvpData's result wins count rather than to
                // the stored value plus one.
                if((int)m_Win >= Singleton<PvpData>.Instance.m_resultWinsCount)
                {
                    m_Win = Singleton<PvpData>.Instance.m_resultWinsCount;
                    m_bWinUp = false;
                    m_labelWinUp.gameObject.SetActive(true);
                    StartCoroutine(ButtonDirection());
                }
            }
            else
            {
                m_Win -= accTime * timeScale;
                // The test is strictly below zero, so the count passes 0 before being clamped back
                // to 0.
                if(m_Win < 0f)
                {
                    m_Win = 0f;
                    m_bWinUp = false;
                    m_labelWinUp.gameObject.SetActive(true);
                    StartCoroutine(ButtonDirection());
                }
            }

            m_labelWins.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Win);
        }
       
    }

    IEnumerator ButtonDirection()
    {
        // The revenge panel appears at once, before the first half-second wait.
        if(Singleton<PvpData>.Instance.RevengeMode())
        {
            m_Revenge.SetActive(true);
            m_Revenge.GetComponent<RevengeUI>().Init();
        }

        yield return new WaitForSeconds(0.5f * timeScale);

        {
            bool bGradeUp = false;
            // Compares the grade index of the stored PvP match count with that of the new total of
            // result wins and losses. Any difference shows the grade-up message and the sprite for
            // the new total's grade.
            if (Singleton<GradeTable>.Instance.GetGradeIndex(Singleton<ResouceDB>.Instance.m_pvpCount) != Singleton<GradeTable>.Instance.GetGradeIndex(Singleton<PvpData>.Instance.m_resultWinCount + Singleton<PvpData>.Instance.m_resultLoseCount))
            {
                m_GradeUPMessage.SetActive(true);
                m_GradeUP.SetActive(true);

                string strGradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(Singleton<PvpData>.Instance.m_resultWinCount + Singleton<PvpData>.Instance.m_resultLoseCount);
                m_GradeSprite.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", strGradeName), strGradeName);
                bGradeUp = true;
            }

            // The new total is stored only after the comparison, which needs the old stored count.
            Singleton<ResouceDB>.Instance.SetPVPCount(Singleton<PvpData>.Instance.m_resultWinCount + Singleton<PvpData>.Instance.m_resultLoseCount);
        }

        

        yield return new WaitForSeconds(0.5f * timeScale);

        m_TweenRematch.enabled = true;
        yield return new WaitForSeconds(m_TweenRematch.duration * timeScale);

        m_TweenEnd.enabled = true;

        // The result is synced only after the end button has started its tween.
        Singleton<PvpData>.Instance.ResultSync(m_bIsWin);


        int nLostCount = PlayerPrefs.GetInt("LOST");
        // After two consecutive losses the counter is cleared and saved before the prompt, so the
        // prompt waits for two more losses. Choosing yes calls GoMainAndUpgrade on this object.
        if (nLostCount >= 2)
        {
            PlayerPrefs.SetInt("LOST", 0);
            PlayerPrefs.Save();
            
            GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1154), this.gameObject, "GoMainAndUpgrade");
            
        }

    }

    public void GoMainAndUpgrade()
    {
        // Each side draws from RandomRange(10, 100) only while its level is under the upgrade
        // maximum; a maxed side stays 0. The higher draw picks the popup, and ties, including both
        // 0 when both are maxed, pick the character upgrade.
        int nGunRandom = 0;
        int nCharRandom = 0;
        if (Singleton<GunTable>.Instance.GetGunLevel(Singleton<ResouceDB>.Instance.m_gunID) < Singleton<GunUpgradeTable>.Instance.GetGunUpgradeMax())
        {
            nGunRandom = MersenTwister.RandomRange(10, 100);
        }
        if (Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<ResouceDB>.Instance.m_charID) < Singleton<CharacterUpgradeTable>.Instance.GetUpgradeMax())
        {
            nCharRandom = MersenTwister.RandomRange(10, 100);
        }

        if (nGunRandom > nCharRandom)
        {
            // Static field set before the scene change so the main scene can read which popup to
            // open.
            MainUI.ShowPopupUI = MainUI.POPUPUI.GUN_UPGRADE;
        }
        else
        {
            MainUI.ShowPopupUI = MainUI.POPUPUI.CHAR_UPGRADE;
        }

        DBController.GetInstance().Disconnect();
        Singleton<DBControllerRefer>.Instance.GoMainScene();
    }

    private void SetRankPointState()
    {
        if (m_bIsWin)
        {
            // Snaps the counter to the exact target, since the per-frame steps usually overshoot
            // it.
            m_Point = Singleton<PvpData>.Instance.m_resultRankPoint + Singleton<ResouceDB>.Instance.m_rankPoint;
        }
        else
        {
            m_Point = Singleton<ResouceDB>.Instance.m_rankPoint - Singleton<PvpData>.Instance.m_resultRankPoint;
        }

        m_bPointUp = false;
        m_bGoldUp = true;
        m_labelGold.gameObject.SetActive(true);
        accTime = 0f;
        m_labelPointUpDown.gameObject.SetActive(true);
    }
}
