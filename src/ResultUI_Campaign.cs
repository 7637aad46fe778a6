/*
 * Runs the campaign result screen. Start plays win or lose music, computes rewards in SetResult,
 * resets every tween in SetStartPos and launches StartDirection, which enables the tweens one at a
 * time and waits out each one's duration. A win first opens the roulette, and the board starts
 * from RoultteEnd; a loss starts the board at once. StartBoardDirection raises m_bGoldUp, and
 * LateUpdate then counts the shown gold and after it the stat points up to their targets before
 * the buttons slide in. Within this class the rewards are added to ResouceDB and StatusMng only in
 * SetNextLevel, on a rematch after a win.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class ResultUI_Campaign : MonoBehaviour
{	
	/// <summary>
	/// The count-up step is accTime * timeScale, and accTime grows each frame, so the speed keeps
	/// rising: at a steady 60 frames per second the counter gains about 61 in the first second and
	/// 242 by the end of the second.
	/// </summary>
	private const float timeScale = 2f;

	public GameObject charRoot;
	public GameObject Master;
	
	public UISprite	m_spriteWinLose;
	
	public UILabel	m_labelGold;
	public UILabel	m_labelStatPoint;
	private UILabel	m_labelTalkBox;

	public UILabel	m_labelGoldUp;
	public UILabel	m_labelStatPointUp;
	
	public UILabel	m_labelCurrent;

	float			m_Gold;
	float			m_StatPoint;
	bool			m_bIsWin;

	bool			m_bGoldUp		= false;
	bool			m_bStatUp		= false;
	float			accTime;	
	
	public TweenScale 	m_TweenWinLose;
	TweenPosition		m_TweenChar;
	TweenAlpha			m_TweenTalkBox;
	
	public TweenPosition m_TweenPointBoard;
	public TweenPosition m_TweenRematch;
	public TweenPosition m_TweenEnd;
	
	public UISprite		m_SpriteLeftBtn;
	
	public RouletteUI	m_RouletteUI;
	
	/// <summary>
	/// Set outside this class. On a win, SetResult and StartBoardDirection index m_RouletteValues
	/// with it, so the list must already hold that index, and only an entry whose prob_id is 0 adds
	/// its prob_value to the shown gold.
	/// </summary>
	public static int 	m_RouletteSelectIndex;
	
	public static List<CRemoteProbData_S> m_RouletteValues = new List<CRemoteProbData_S>();
	/// <summary>
	/// Base clear rewards from SetResult, zero after a loss or on a stage already cleared; they set
	/// the count-up targets and are what SetNextLevel adds.
	/// </summary>
	int m_nClearGetGold = 0;
	int m_nClearGetStat = 0;
	
	void Awake()
	{
		if(GameMng.bResolution34 == true)
		{
			charRoot.transform.localScale *= 0.75f;
		}
	}
	
	
	void Start () 
	{		
		m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
		if(Singleton<PlayData>.Instance.m_bIsWin == true)
		{
			SoundMng.sharedManager.PlayMusic("Result_Win", false);
		}
		else
		{
			SoundMng.sharedManager.PlayMusic("Result_Lose", false);
		}
		
		// SetResult must run before SetStartPos, because SetChar inside it assigns m_TweenChar and
		// m_TweenTalkBox, which SetStartPos resets.
		SetResult(Singleton<PlayData>.Instance.m_bIsWin);
		SetStartPos();
		StartCoroutine(StartDirection());
	}
	
	void SetStartPos()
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
		
		m_labelStatPoint.gameObject.SetActive(false);
		m_labelGold.gameObject.SetActive(false);
		m_labelStatPointUp.gameObject.SetActive(false);
		m_labelGoldUp.gameObject.SetActive(false);
		
		// These snapshots are taken before any reward is added, so the count-up runs from the old
		// totals toward old total plus reward.
		m_Gold = Singleton<ResouceDB>.Instance.m_gold;
		m_StatPoint = Singleton<StatusMng>.Instance.remainPoint;
	}
	
	public void OnReMatch()
	{
		if(m_bIsWin == true)
		{
			// After a win on the last level the rematch is replaced by a clear message whose OK
			// calls OnEnd on this object.
			if(Singleton<AiTable>.Instance.m_curChapter.IsMaxLevelForResult() == true)
			{
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.WL_CAMPAIGNCLEAR) , gameObject , "OnEnd");
			}
			else
			{
				RequestMatch();
			}
		}
		else
		{
			RequestMatch();
		}
	}
	void SetNextLevel()
	{
		Singleton<StatusMng>.Instance.AddRemain(m_nClearGetStat);
		Singleton<ResouceDB>.Instance.AddGold(m_nClearGetGold);
		Singleton<AiTable>.Instance.SetNextLevel();
	}
	void RequestMatch()
	{		
		// The cost checked is that of m_curLevelData as just played, since SetNextLevel only runs
		// afterwards; with too few action points only the BULLET shop message appears.
		if(Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<AiTable>.Instance.m_curLevelData.m_cost)
		{
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
		}
		else
		{
			if(m_bIsWin == true)
			{	
				SetNextLevel();
			}
			CamPaignRequestController.GetInstance().CamPaignStart(Singleton<AiTable>.Instance.m_curChapter.m_chapterID);
		}
	}
	
	public void OnEnd()
	{
		// The review prompt passes the GameMng callbacks GoReview and StartReviewChk and does not
		// disconnect here; the other path leaves through GoMain.
		if(GameMng.GetInstance().IsShowReview())
		{
			GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward,
			GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
		}
		else
		{
			GoMain();
		}
	}
	
	public void GoMain()
	{
		DBController.GetInstance().Disconnect();
		Singleton<DBControllerRefer>.Instance.GoMainScene();
	}
	
	public void SetResult(bool bIsWin)
	{
		m_bIsWin = bIsWin;	
		int nROulRondomValue = 0;
		
		// A loss, or a stage that was already cleared, yields no gold or stat reward.
		if(m_bIsWin == false || Singleton<AiTable>.Instance.m_curChapter.IsClearStage() == true)
		{
			m_nClearGetGold = 0;
			m_nClearGetStat = 0;
		}
		else
		{
			m_nClearGetGold = Singleton<AiTable>.Instance.m_curLevelData.m_gold;
			m_nClearGetStat = Singleton<AiTable>.Instance.m_curLevelData.m_stat;
		}
		
		if(m_bIsWin == true)
		{
			if(m_RouletteValues[m_RouletteSelectIndex].prob_id == 0)
			{
				nROulRondomValue = m_RouletteValues[m_RouletteSelectIndex].prob_value;
			}
			SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
			m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0013";
			m_labelTalkBox.text = Singleton<PlayerData>.Instance.SelectChar.m_dialogueWin;
			
			// Gun and character bonuses scale the base reward and truncate: a base of 100 with a
			// rate of 0.125 adds 12. With a base of 0 both are 0, leaving only the roulette value
			// in the gain label.
			int nAddGoldGun = (int)(m_nClearGetGold * Singleton<PlayerData>.Instance.selectGun.GetAddGoldRate());    // 2013. 12. 19 선택한 총에 따라 더해지는 거.
			int nAddGoldChar = (int)(m_nClearGetGold * Singleton<PlayerData>.Instance.SelectChar.GetAddGoldRate());  // 2013. 12. 19 선택한 케릭터에 따라 더해지는 거. 
			
			    m_labelGoldUp.text = Singleton<StringMng>.Instance.Sum("+", Singleton<Util>.Instance.GetNumberFormat(m_nClearGetGold + nAddGoldGun + nAddGoldChar + nROulRondomValue));

			m_labelStatPointUp.text = Singleton<StringMng>.Instance.Sum("+", m_nClearGetStat);
			
			m_SpriteLeftBtn.spriteName = "Gunslinger_Battle_Result_0009";
		}
		else
		{	
			SetChar(Singleton<AiTable>.Instance.m_AiCharData.m_charID);
			m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0005";
			m_labelTalkBox.text = Singleton<AiTable>.Instance.m_AiCharData.GetAiDialogue(CharacterTable.AI_DIALOGUE_TYPE.FINAL_WIN, 0);
		}
	}
	
	void SetChar(int charID)
	{
		// The prefab path is built from the fixed prefix and charID; the prefab needs a TalkBox
		// child holding a Label, and a TweenPosition on its root.
		string charname = Singleton<StringMng>.Instance.Sum("Prefab/ResultCharacter/CharacterResult",charID);
		GameObject charobj = PrefabCacheMng.Instantiate(charname,charname);
		// Setting transform.parent keeps the world scale, which changes localScale under a scaled
		// charRoot, so the prefab's own local scale is restored after reparenting.
		Vector3 scale = charobj.transform.localScale;
		charobj.transform.parent = charRoot.transform;
		charobj.transform.localScale = scale;
		
		m_TweenTalkBox = charobj.transform.FindChild("TalkBox").GetComponent<TweenAlpha>();		
		m_labelTalkBox = charobj.transform.FindChild("TalkBox").FindChild("Label").GetComponent<UILabel>();
		
		m_TweenChar = charobj.GetComponent<TweenPosition>();
	}
	
	
	IEnumerator StartDirection()
	{
		yield return new WaitForSeconds(1f);
		m_spriteWinLose.gameObject.SetActive(true);
		m_TweenWinLose.enabled = true;
		
		yield return new WaitForSeconds(m_TweenWinLose.duration);
		
		m_TweenChar.enabled = true;
	
		yield return new WaitForSeconds(m_TweenChar.duration);
		
		m_TweenTalkBox.enabled = true;
		
		yield return new WaitForSeconds(m_TweenTalkBox.duration);
		
		// A win waits one more m_TweenPointBoard duration without enabling that tween, then opens
		// the roulette; the board appears later through RoultteEnd.
		if(m_bIsWin == true)
		{
			yield return new WaitForSeconds(m_TweenPointBoard.duration);
			ShowRoulette();
		}
		else
		{
			ShowPointBoard();
			StartBoardDirection();
		}
		
	}
	
	void ShowPointBoard()
	{
		m_TweenPointBoard.enabled = true;
	}
	
	void ShowRoulette()
	{
		m_RouletteUI.gameObject.SetActive(true);
		m_RouletteUI.Init(m_RouletteSelectIndex , gameObject , m_RouletteValues);
	}
	void StartBoardDirection()
	{
		//최종 챕터가 클리어 되면, 장인 캐릭터 보여주기.
		if(Singleton<AiTable>.Instance.m_curChapter.IsMaxLevelForResult() == true && m_bIsWin == true)
		Master.SetActive(true);
		
		int nROulRondomValue = 0;
		if(m_bIsWin == true)
		{
			if(m_RouletteValues[m_RouletteSelectIndex].prob_id == 0)
			{
				nROulRondomValue = m_RouletteValues[m_RouletteSelectIndex].prob_value;
			}
		}
		m_labelGold.text =  Singleton<Util>.Instance.GetNumberFormat((int)m_Gold + nROulRondomValue);
		
		m_labelStatPoint.text = Singleton<Util>.Instance.GetNumberFormat((int)m_StatPoint);
		
		m_labelGold.gameObject.SetActive(true);
		if(m_bIsWin == false)
		{
			m_labelGoldUp.text = Singleton<StringMng>.Instance.Sum("+", 0);
			m_labelStatPointUp.text = Singleton<StringMng>.Instance.Sum("+", 0);
		}
		
		// Raising this flag hands control to the gold phase in LateUpdate; accTime restarts at 0
		// so the count-up begins slowly.
		m_bGoldUp = true;
		accTime = 0f;
	}
	
	/// <summary>
	/// Two phases run in turn: gold counts up to stored gold plus m_nClearGetGold, then stat points
	/// count up to remaining points plus m_nClearGetStat, each clamped to its target on the frame
	/// it gets there. With stored gold 1000 and a reward of 0, (int)m_Gold is already 1000 on the
	/// first frame, so the gold phase ends at once.
	/// </summary>
	void LateUpdate()
	{		
		
		if(m_bGoldUp == true)
		{
			accTime += Time.deltaTime;
			m_Gold += accTime * timeScale;
			
			if((int)m_Gold >= Singleton<ResouceDB>.Instance.m_gold + m_nClearGetGold)
			{
				m_Gold = Singleton<ResouceDB>.Instance.m_gold + m_nClearGetGold;
				m_bGoldUp = false;
				m_bStatUp = true;
				
				m_labelGoldUp.gameObject.SetActive(true);
				m_labelStatPoint.gameObject.SetActive(true);
			
				accTime = 0f;
			}
			
			m_labelGold.text = Singleton<Util>.Instance.GetNumberFormat((int)m_Gold);
		}
		else if(m_bStatUp == true)
		{
			accTime += Time.deltaTime;
			m_StatPoint += accTime * timeScale;
			
			if((int)m_StatPoint >= Singleton<StatusMng>.Instance.remainPoint + m_nClearGetStat)
			{
				m_StatPoint = Singleton<StatusMng>.Instance.remainPoint + m_nClearGetStat;
				m_bStatUp = false;
				
				m_labelStatPointUp.gameObject.SetActive(true);
				ShowNextEndButton();
			}
			
			m_labelStatPoint.text = Singleton<Util>.Instance.GetNumberFormat((int)m_StatPoint);
		}
		
		//체력 갱신되면 갱신.
		if( Singleton<UpdateFlag>.Instance.resultActionPoint == true )
		{
			m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
			
			Singleton<UpdateFlag>.Instance.ResultActionPoint(false);
		}
	}
	
	/// <summary>
	/// ShowRoulette passes this gameObject to RouletteUI.Init; this public entry starts the board
	/// the same way a loss does directly.
	/// </summary>
	public void RoultteEnd()
	{
		ShowPointBoard();
		StartBoardDirection();
	}
	
	public void ShowNextEndButton()
	{
		StartCoroutine(ShowNextEndButtonCoroutine());
	}
	public void GoMainAndStatus()
	{
		MainUI.ShowPopupUI = MainUI.POPUPUI.STATUS;
		GoMain();
	}
	
	IEnumerator ShowNextEndButtonCoroutine()
	{
		yield return new WaitForSeconds(0.5f);
		
		m_TweenRematch.enabled = true;
		yield return new WaitForSeconds(m_TweenRematch.duration);
		m_TweenEnd.enabled = true;
		// If the counted stat points end above 0, a yes/no box offers GoMainAndStatus, which sets
		// MainUI.ShowPopupUI to STATUS and then goes to the main scene.
		if(m_StatPoint > 0f)
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(STRING.RESULT_POINT_MSG), gameObject, "GoMainAndStatus");
		
	}
}
