/*
 * Runs the result screen for a match against a followed player. Start records FirstMatch(false) on
 * PvpData, plays win or lose music, fills the price and action point labels, builds the board in
 * SetResult, resets every tween in SetStartPos and starts StartDirection. That coroutine chains
 * into StartBoardDirection and then ButtonDirection. Each one enables one tween and waits its
 * duration before the next, so the character, the board, each count pair and then the buttons
 * appear in order. Rematch and end disconnect from DBController before leaving, except on the
 * review prompt path.
 */
using UnityEngine;
using System.Collections;

public class ResultUI_Follow : MonoBehaviour
{
	public GameObject charRoot;
	public UISprite	m_spriteWinLose;
	
	public UILabel 	m_labelWin;
	public UILabel	m_labelLose;
	public UILabel	m_labelRate;
	private UILabel	m_labelTalkBox;

	public UILabel 	m_labelWinUp;
	public UILabel	m_labelLoseUp;
	public UILabel	m_labelRateUp;
	
	public UILabel	m_labelPrice;
	
	public TweenScale 	m_TweenWin;
	public TweenScale 	m_TweenWinUp;
	public TweenScale 	m_TweenLose;
	public TweenScale 	m_TweenLoseUp;
	public TweenScale 	m_TweenRate;
	public TweenScale 	m_TweenRateUp;
	
	public UILabel	m_labelCurrent;
	
	bool			m_bIsWin;
	
	public TweenScale 	m_TweenWinLose;
	private TweenPosition 	m_TweenChar;
	private TweenAlpha		m_TweenTalkBox;
	
	public TweenPosition m_TweenPointBoard;
	public TweenPosition m_TweenRematch;
	public TweenPosition m_TweenEnd;

	void Awake()
	{
		// Shrinks the character root to three quarters of its scale when GameMng.bResolution34 is
		// set.
		if(GameMng.bResolution34 == true)
		{
			charRoot.transform.localScale *= 0.75f;
		}
	}
	void Start () 
	{					
		// 최초 도전권을 구매했는지, 안구매했는지 여부..을 Pvp 데이터에 체크.
		Singleton<PvpData>.Instance.FirstMatch(false);
		
		m_bIsWin = Singleton<PlayData>.Instance.m_bIsWin;
		if(m_bIsWin == true)
		{
			SoundMng.sharedManager.PlayMusic("Result_Win", false);
		}
		else
		{
			SoundMng.sharedManager.PlayMusic("Result_Lose", false);
		}
		
		m_labelPrice.text = string.Format("x{0}", Singleton<ConstData>.Instance.PVP_ConsumePoint);
		m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
		
		// SetResult must come before SetStartPos, since SetChar inside it assigns m_TweenChar and
		// m_TweenTalkBox, which SetStartPos resets.
		SetResult();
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
		
		m_labelWin.gameObject.SetActive(false);
		m_labelLose.gameObject.SetActive(false);
		m_labelRate.gameObject.SetActive(false);
		m_labelWinUp.gameObject.SetActive(false);
		m_labelLoseUp.gameObject.SetActive(false);
		m_labelRateUp.gameObject.SetActive(false);
	}
	
	public void OnReMatch()
	{
	    // Both branches disconnect first. With fewer action points than PVP_ConsumePoint only the
	    // BULLET shop message appears; otherwise a new lobby is requested with the same opponent's
	    // uid.
	    if(Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.PVP_ConsumePoint)
		{
			DBController.GetInstance().Disconnect();
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
		}
		else
		{
			DBController.GetInstance().Disconnect();
			FollowRequestController.GetInstance().FollowBattleLobby(Singleton<FollowTable>.Instance.matchFollow.uid);
		}
    }
	
	/// <summary>
	/// The review prompt path leaves without disconnecting here; the other path disconnects and
	/// loads the main scene.
	/// </summary>
	public void OnEnd()
	{
		if(GameMng.GetInstance().IsShowReview())
		{
			GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward,
			GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
		}
		else
		{
			DBController.GetInstance().Disconnect();
			Singleton<DBControllerRefer>.Instance.GoMainScene();
		}
	}
	
	public void SetResult()
	{	
		if(m_bIsWin == true)
		{
			SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
			m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0013";
			m_labelTalkBox.text = Singleton<PlayerData>.Instance.SelectChar.m_dialogueWin;
		}
		else
		{
			SetChar(Singleton<PvpData>.Instance.m_charData.m_charID);
			m_spriteWinLose.spriteName = "Gunslinger_Battle_Result_0005";
			// On a loss the opponent's character is shown with its m_dialogueWin text.
			m_labelTalkBox.text = Singleton<PvpData>.Instance.m_charData.m_dialogueWin;
		}
		
		SetBoardLabel();
	}
	
	/// <summary>
	/// No wins gives 0, which also covers both counts being 0; no losses gives 1; otherwise win /
	/// (win + lose), so 3 wins and 1 loss give 0.75.
	/// </summary>
	float GetBeforeRate()
	{
		if(Singleton<FollowTable>.Instance.matchFollow.win == 0)
		{
			return 0f;
		}
		if(Singleton<FollowTable>.Instance.matchFollow.lose == 0)
		{
			return 1f;
		}
		return (float)Singleton<FollowTable>.Instance.matchFollow.win / (float)(Singleton<FollowTable>.Instance.matchFollow.win + Singleton<FollowTable>.Instance.matchFollow.lose);
	}
		
	void SetBoardLabel()
	{
		// Labels read the matchFollow counts before SetMatchResult is called at the end, and add 1
		// to the side that gained for display.
		float nBeforRate = GetBeforeRate();
		float nNextRate = 0f;
		
		if(m_bIsWin == true)
		{
			m_labelWin.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<FollowTable>.Instance.matchFollow.win+1);
			m_labelWinUp.text = "+1";
			
			m_labelLose.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<FollowTable>.Instance.matchFollow.lose);
			m_labelLoseUp.text = string.Empty;
			
			// Win example: a 3-1 record is 0.75 before and 4/5 = 0.80 after, so the gain shows as
			// +5.00 with a percent sign in the yellow NGUI colour tag. With no losses the new rate
			// is 1, and from 0-0 the gain is +100.00.
			if(Singleton<FollowTable>.Instance.matchFollow.lose != 0)
				nNextRate = (float)(Singleton<FollowTable>.Instance.matchFollow.win+1) / (float)(Singleton<FollowTable>.Instance.matchFollow.win+1 + Singleton<FollowTable>.Instance.matchFollow.lose);
			else
				nNextRate = 1f;
			
			m_labelRate.text = string.Format("{0:P2}", nNextRate);
			m_labelRateUp.text = string.Format("[FFFF00]+{0:P2}", Mathf.Abs(nNextRate - nBeforRate));
		}
		else
		{
			m_labelWin.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<FollowTable>.Instance.matchFollow.win);
			m_labelWinUp.text = string.Empty;
			
			m_labelLose.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<FollowTable>.Instance.matchFollow.lose+1);
			m_labelLoseUp.text = "+1";
			
			// Loss example: a 3-1 record is 0.75 before and 3/5 = 0.60 after, shown as a drop of
			// 15.00 in red; with no wins the rate stays 0 and the drop is 0.00.
			if(Singleton<FollowTable>.Instance.matchFollow.win != 0)
				nNextRate = (float)Singleton<FollowTable>.Instance.matchFollow.win / (float)(Singleton<FollowTable>.Instance.matchFollow.win + Singleton<FollowTable>.Instance.matchFollow.lose+1);
			else
				nNextRate = 0f;
			
			m_labelRate.text = string.Format("{0:P2}", nNextRate);
			m_labelRateUp.text = string.Format("[FF0000]-{0:P2}", Mathf.Abs(nBeforRate - nNextRate));
		}
		
		Singleton<FollowTable>.Instance.SetMatchResult (m_bIsWin);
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
	
	/// <summary>
	/// Each step enables a tween and waits its duration, so one reveal ends before the next starts;
	/// the board labels begin only after the board tween.
	/// </summary>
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
		
		m_TweenPointBoard.enabled = true;
		
		yield return new WaitForSeconds(m_TweenPointBoard.duration);
		
		StartCoroutine(StartBoardDirection());
	}
	
	/// <summary>
	/// Reveals win, win gain, loss, loss gain, rate and rate gain in that order, each label
	/// activated just before its scale tween runs.
	/// </summary>
	IEnumerator StartBoardDirection()
	{
		m_labelWin.gameObject.SetActive(true);
		m_TweenWin.enabled = true;
		
		yield return new WaitForSeconds(m_TweenWin.duration);
		
		m_labelWinUp.gameObject.SetActive(true);
		m_TweenWinUp.enabled = true;
		
		yield return new WaitForSeconds(m_TweenWinUp.duration);
		
		m_labelLose.gameObject.SetActive(true);
		m_TweenLose.enabled = true;
		
		yield return new WaitForSeconds(m_TweenLose.duration);
		
		m_labelLoseUp.gameObject.SetActive(true);
		m_TweenLoseUp.enabled = true;
		
		yield return new WaitForSeconds(m_TweenLoseUp.duration);
		
		m_labelRate.gameObject.SetActive(true);
		m_TweenRate.enabled = true;
		
		yield return new WaitForSeconds(m_TweenRate.duration);
		
		m_labelRateUp.gameObject.SetActive(true);
		m_TweenRateUp.enabled = true;
		
		yield return new WaitForSeconds(m_TweenRateUp.duration);
		
		StartCoroutine(ButtonDirection());
	}
	
	/// <summary>
	/// After a half-second pause the rematch button slides in, then the end button once the rematch
	/// tween's duration has passed.
	/// </summary>
	IEnumerator ButtonDirection()
	{
		yield return new WaitForSeconds(0.5f);
		
		m_TweenRematch.enabled = true;
		yield return new WaitForSeconds(m_TweenRematch.duration);
		m_TweenEnd.enabled = true;
	}
	
	/// <summary>
	/// Rewrites the action point label once each time UpdateFlag.resultActionPoint is raised, then
	/// clears the flag.
	/// </summary>
	void LateUpdate()
	{
		//체력 갱신되면 갱신.
		if( Singleton<UpdateFlag>.Instance.resultActionPoint == true )
		{
			m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
			
			Singleton<UpdateFlag>.Instance.ResultActionPoint(false);
		}
	}
}
