/*
 * Runs the revenge offer panel after a match. It shows the win or lose notice with a ten-second
 * countdown; on acceptance it sends a revenge request, waits for the other side, then starts the
 * match. SetState hides every panel piece and shows the ones for the new state. LateUpdate polls
 * the connection status and the static anotherOk value, set through SetAnotherState, to move to
 * the start or cancel state.
 */
using UnityEngine;
using System.Collections;

public class RevengeUI : MonoBehaviour {
	public enum AnotherState { Wait = 0, Ok, Cancle }
	/// <summary>
	/// Shared by all instances; Close puts it back to Wait so an old answer does not carry into the
	/// next offer.
	/// </summary>
	static AnotherState anotherOk;
	
	enum RevengeState { INPO = 0, P_ANOTHER_CANCEL, P_WAIT, P_START }

	public GameObject Inpo_Obj;
	public GameObject Lose_Obj;
	public GameObject Win_Obj;
	public GameObject Progress_Obj;
	public GameObject Cancel_Obj;
	public GameObject Wait_Obj;
	public GameObject Start_Obj;
	
	public UILabel loseExplain1;
	public UILabel loseExplain2;
	public UILabel winExplain1;
	public UILabel winExplain2;
	public UILabel timer;
	public UILabel cancel;
	public UILabel wait;
	public UILabel start;

	RevengeState state;

	bool CancelProcess = false;
	
	public static void SetAnotherState(AnotherState state) {
		anotherOk = state;
	}

	public void Init() {
		loseExplain1.text = Singleton<StringMng>.Instance.Get(1055);
		loseExplain2.text = Singleton<StringMng>.Instance.Get(1054);
		winExplain1.text = Singleton<StringMng>.Instance.Get(1054);
		winExplain2.text = Singleton<StringMng>.Instance.Get(1056);
		cancel.text = Singleton<StringMng>.Instance.Get(1057);
		wait.text = Singleton<StringMng>.Instance.Get(1058);
		start.text = Singleton<StringMng>.Instance.Get(1059);

		HideAllObj();
		
		// Ghost play goes straight to the cancelled view instead of offering a revenge.
		if(PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST) {
			SetState(RevengeState.P_ANOTHER_CANCEL);
		} else {
			SetState(RevengeState.INPO);
		}
	}
	
	void HideAllObj() {
		Inpo_Obj.SetActive(false);
		Lose_Obj.SetActive(false);
		Win_Obj.SetActive(false);
		Progress_Obj.SetActive(false);
		Cancel_Obj.SetActive(false);
		Wait_Obj.SetActive(false);
		Start_Obj.SetActive(false);
	}
	
	void SetState(RevengeState _state) {
		HideAllObj();
		state = _state;
		
		switch(state) {
			case RevengeState.INPO:
				Inpo_Obj.SetActive(true);
				
				if(Singleton<PlayData>.Instance.m_bIsWin) {
					Win_Obj.SetActive(true);
				} else {
					Lose_Obj.SetActive(true);
				}

				StartCoroutine(CloseInpo());
				break;
				
			case RevengeState.P_ANOTHER_CANCEL:
				Progress_Obj.SetActive(true);
				Cancel_Obj.SetActive(true);
				break;
				
			case RevengeState.P_WAIT:
				Progress_Obj.SetActive(true);
				Wait_Obj.SetActive(true);
				// Entering the wait state is what sends the acceptance.
				SendRevenge(true);
				break;
				
			case RevengeState.P_START:
				Progress_Obj.SetActive(true);
				Start_Obj.SetActive(true);
				StartCoroutine(StartRevenge());
				break;
		}
	}
	
	/// <summary>
	/// Counts down from 10, shown with two digits as 10, 09 … 00. After each second it stops and
	/// clears the label if the state has left INPO, and at zero it declines the revenge.
	/// </summary>
	IEnumerator CloseInpo() {
		int closeTime = 10;

		timer.text = Singleton<StringMng>.Instance.Get(1060, string.Format("{0:d2}", closeTime));
		
		while(true) {
			yield return new WaitForSeconds(1f);
			closeTime--;
			
			if(state != RevengeState.INPO) {
				timer.text = string.Empty;
				break;
			}

			timer.text = Singleton<StringMng>.Instance.Get(1060, string.Format("{0:d2}", closeTime));

			if(closeTime <= 0) {
				CancelAction();
				break;
			}
		}
	}

	IEnumerator StartRevenge() {
		yield return new WaitForSeconds(1.5f);
		// A cancel during the 1.5-second pause changes the state, so the match data and point use
		// are skipped.
		if(state != RevengeState.P_START) {
			yield break;
		}
		StartCoroutine(DBController.GetInstance().SendMyData());
		PVPRequestController.GetInstance().RevengeUsePoint();
	}
	
	public void OnRevengeOK() {
		SetState(RevengeState.P_WAIT);
	}

	// 복수요청 전송
	void SendRevenge(bool doRevenge) {
		PVPRequestController.GetInstance().RevengeSend(doRevenge);
	}
	
	public void CancelAction() {
		// Stops the countdown or start coroutine before sending the refusal, so neither can act
		// afterwards.
		StopAllCoroutines();
		SendRevenge(false);
		OnClose();
	}
	
	public void OnClose() {
		StartCoroutine(Close());
	}

	void OnEnable() {
		GetComponent<TweenAlpha>().PlayForward();
	}

	IEnumerator Close() {
		SetAnotherState(AnotherState.Wait);
		GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		gameObject.SetActive(false);
	}
	
	void LateUpdate() {
		if(DBController.GetInstance().m_isEnemyDisconnect || !DBController.GetInstance().IsConnected || anotherOk == AnotherState.Cancle) {
			// CancelProcess makes the switch to the cancel view happen once, and the return keeps
			// a later Ok from starting the match.
			if(!CancelProcess) {
				CancelProcess = true;
				SetState(RevengeState.P_ANOTHER_CANCEL);

				if(state == RevengeState.P_START) {
					cancel.text = Singleton<StringMng>.Instance.Get(1061);
				}
			}
			return;
		}
		
		if(anotherOk == AnotherState.Ok) {
			// Only a waiting player moves to start, so repeated Ok frames do not rerun the start
			// step.
			if(state == RevengeState.P_WAIT) {
				SetState(RevengeState.P_START);
			}
		}
	}
}
