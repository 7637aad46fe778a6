/*
 * Plays the time-attack result screen. The result sprite, the character and the point board tween
 * in one after another. Each of the four round times then counts up to its recorded value, and its
 * best marker and difference label appear. The total time, its best marker and the rematch and end
 * buttons follow. Start must set up the character before SetStartPos, and counting runs in
 * LateUpdate, driven by m_curShow and m_bShowTime, which SetShowNextTime advances.
 */
using UnityEngine;
using System.Collections;

public class Result_TimeAttack : MonoBehaviour {
	/// <summary>
	/// Multiplier on the per-frame increment of the counted time in LateUpdate.
	/// </summary>
	private const float timeScale = 1f;

	public GameObject charRoot;

	public UISprite m_spriteResult;
	
	public UILabel[] m_labelRound = new UILabel[4];
	public UILabel[] m_labelBefore = new UILabel[5];
	
	public GameObject m_TotalTime;
	public TweenScale m_TweenResult;
	private TweenPosition m_TweenChar;
	public TweenPosition m_TweenPointBoard;
	public TweenPosition m_TweenRematch;
	public TweenPosition m_TweenEnd;
	
	public UILabel m_labelPrice;
	public UILabel m_labelCurrent;
	
	/// <summary>
	/// Marks which round's counter is running; only the entry at m_curShow is set at any time.
	/// </summary>
	private bool[] m_bShowTime = new bool[4];
	private float[] m_Time = new float[4];
	public GameObject[] m_Best = new GameObject[5];  // 4라운드 + 토탈 순으로

	/// <summary>
	/// Index of the round being counted, 0 to 3; at 4 the total is shown, and 4 then serves as the
	/// total slot in m_Best and m_labelBefore.
	/// </summary>
	private int m_curShow = 0;
	/// <summary>
	/// Elapsed seconds since the current round began counting, reset to zero for each round.
	/// </summary>
	private float accTime = 0f;

	void Awake() {
		// Shrinks the character root to three quarters when GameMng.bResolution34 is set; SetChar
		// keeps the prefab's own local scale, so this applies on top of it.
		if(GameMng.bResolution34) {
			charRoot.transform.localScale *= 0.75f;
		}
	}

	void Start() {
		m_labelPrice.text = string.Format("x{0}", Singleton<ConstData>.Instance.TIMEATTACK_ConsumePoint);
		m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
		
		SoundMng.sharedManager.PlayMusic("Result_Win", false);
		// SetChar must run before SetStartPos, because m_TweenChar is only assigned there and
		// SetStartPos resets it.
		SetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
		SetStartPos();
		StartCoroutine(StartDirection());
	}

	void SetStartPos() {
		m_spriteResult.gameObject.SetActive(false);
		m_TweenResult.enabled = false;			m_TweenResult.ResetToBeginning();
		m_TweenChar.enabled = false;			m_TweenChar.ResetToBeginning();
		m_TweenPointBoard.enabled = false;		m_TweenPointBoard.ResetToBeginning();
		m_TweenRematch.enabled = false;			m_TweenRematch.ResetToBeginning();
		m_TweenEnd.enabled = false;				m_TweenEnd.ResetToBeginning();
		
		// The total time label is filled now while hidden; ShowTotalTime later only activates the
		// object and plays its tween.
		m_TotalTime.transform.FindChild("LabelTotal").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetTimeformat(Singleton<TimeAttack>.Instance.GetTotalTime());
		m_TotalTime.GetComponent<TweenScale>().enabled = true;
		m_TotalTime.GetComponent<TweenScale>().ResetToBeginning();
		m_TotalTime.SetActive(false);
		
		for(int i = 0; i < m_labelRound.Length; i++) {
			m_labelRound[i].gameObject.SetActive(false);
		}
		
		for(int i = 0; i < m_labelBefore.Length; i++) {
			m_labelBefore[i].gameObject.SetActive(false);
		}
		
		for(int i = 0; i < m_Best.Length; i++) {
			m_Best[i].GetComponent<TweenScale>().ResetToBeginning();
			m_Best[i].GetComponent<TweenScale>().enabled = false;
			m_Best[i].gameObject.SetActive(false);
		}
	}

	// 다시맞춤
	public void OnReMatch() {
		// Without enough action points for another run, a shop message for the BULLET type is
		// shown and nothing else happens.
		if(Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.TIMEATTACK_ConsumePoint) {
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
		}

		else {
			// The best time is updated and the connection closed before the new time-attack
			// request is sent.
			Singleton<TimeAttack>.Instance.UpdateBestTime();
		
			DBController.GetInstance().Disconnect();
			PVPRequestController.GetInstance().TimeAttackStart();
		}
	}

	// 그만하기
	public void OnEnd() {
		// When a review prompt is due, a yes/no box with a crystal reward is shown and the scene
		// stays. Its answers call GoReview or StartReviewChk on the GameMng object. Otherwise the
		// player goes straight back to the main scene.
		if(GameMng.GetInstance().IsShowReview()) {
			GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(STRING.WL_REVIEW), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward, GameMng.GetInstance().gameObject, "GoReview", GameMng.GetInstance().gameObject, "StartReviewChk");
		} else {
			DBController.GetInstance().Disconnect();
		
			Singleton<DBControllerRefer>.Instance.GoMainScene();
		}
	}
	
	void SetChar(int charID) {
		string charName = Singleton<StringMng>.Instance.Sum("Prefab/ResultCharacter/CharacterResult", charID);
		GameObject obj = PrefabCacheMng.Instantiate(charName, charName);
		
		// Setting transform.parent keeps the world transform and so changes localScale; saving and
		// restoring it keeps the prefab's scale relative to charRoot.
		Vector3 tempSc = obj.transform.localScale;
		obj.transform.parent = charRoot.transform;
		obj.transform.localScale = tempSc;
		
		obj.transform.FindChild("TalkBox").gameObject.SetActive(false);

		m_TweenChar = obj.GetComponent<TweenPosition>();
	}
	
	/// <summary>
	/// After a one-second pause, each step waits for the previous tween's duration so the pieces
	/// arrive one after another.
	/// </summary>
	IEnumerator StartDirection() {
		yield return new WaitForSeconds(1f);
		m_spriteResult.gameObject.SetActive(true);
		m_TweenResult.enabled = true;

		yield return new WaitForSeconds(m_TweenResult.duration);
		m_TweenChar.enabled	= true;

		yield return new WaitForSeconds(m_TweenChar.duration);
		m_TweenPointBoard.enabled = true;

		yield return new WaitForSeconds(m_TweenPointBoard.duration);
		StartBoardDirection();
	}

	void StartBoardDirection() {
		m_labelRound[0].gameObject.SetActive(true);
		m_bShowTime[0] = true;
		accTime = 0f;
	}

	void LateUpdate() {
		if(m_curShow < 4) {
			if(m_bShowTime[m_curShow]) {
				accTime += Time.deltaTime;
				// accTime keeps growing through the round and is added every frame, so the counter
				// speeds up. At 60 frames per second, after 60 frames accTime is about 1 and the
				// counter has gained about 0.0167 × 1830 ≈ 30.5.
				m_Time[m_curShow] += accTime * timeScale;
				m_labelRound[m_curShow].text = Singleton<Util>.Instance.GetTimeformat(m_Time[m_curShow]);

				// 현재 라운드 시간이 되었을때 다음 라운드 표시
				if(m_Time[m_curShow] >= Singleton<TimeAttack>.Instance.recordTime[m_curShow]) {
					// Clamps the overshoot so the label ends on the exact recorded time.
					m_Time[m_curShow] = Singleton<TimeAttack>.Instance.recordTime[m_curShow];
					m_labelRound[m_curShow].text = Singleton<Util>.Instance.GetTimeformat(m_Time[m_curShow]);
					ShowBest();
					
					SetShowNextTime();
				}
			}
		}

		// Refreshes the action point label when UpdateFlag signals a change, then clears the flag
		// so the change is applied once.
		if(Singleton<UpdateFlag>.Instance.resultActionPoint) {
			m_labelCurrent.text = string.Format("({0})", Singleton<ResouceDB>.Instance.m_actionPointCur);
			Singleton<UpdateFlag>.Instance.ResultActionPoint(false);
		}
	}

	void ShowBest() {
		if(Singleton<TimeAttack>.Instance.IsBestRecordTime(m_curShow)) {
			m_Best[m_curShow].SetActive(true);
			m_Best[m_curShow].GetComponent<TweenScale>().enabled = true;
		}

		m_labelBefore[m_curShow].gameObject.SetActive(true);
		m_labelBefore[m_curShow].text = Singleton<TimeAttack>.Instance.GetDiff(m_curShow);
	}

	/// <summary>
	/// Called with m_curShow at 4, so it fills the fifth best marker and difference label, which
	/// belong to the total.
	/// </summary>
	void ShowTotalBest() {
		if(Singleton<TimeAttack>.Instance.IsBestTotalTime()) {
			m_Best[m_curShow].SetActive(true);
			m_Best[m_curShow].GetComponent<TweenScale>().enabled = true;
		}

		m_labelBefore[m_curShow].gameObject.SetActive(true);
		m_labelBefore[m_curShow].text = Singleton<TimeAttack>.Instance.GetDiffTotal();
	}
	
	void SetShowNextTime() {
		m_bShowTime[m_curShow] = false;
		m_curShow++;
		accTime = 0f;

		// After the fourth round no round label is enabled; the total time sequence takes over and
		// LateUpdate stops counting.
		if(m_curShow >= 4) {
			StartCoroutine(ShowTotalTime());
		} else {
			m_labelRound[m_curShow].gameObject.SetActive(true);
			m_bShowTime[m_curShow] = true;
		}
	}

	IEnumerator ShowTotalTime() {
		m_TotalTime.SetActive(true);
		m_TotalTime.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(m_TotalTime.GetComponent<TweenScale>().duration);

		ShowTotalBest();
		
		StartCoroutine(ButtonDirection());
	}

	/// <summary>
	/// Slides in the rematch button half a second after the total, then the end button once the
	/// rematch tween has finished.
	/// </summary>
	IEnumerator ButtonDirection() {
		yield return new WaitForSeconds(0.5f);
		m_TweenRematch.enabled = true;

		yield return new WaitForSeconds(m_TweenRematch.duration);
		m_TweenEnd.enabled = true;
	}
}
