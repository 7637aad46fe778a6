/*
 * Drives the PVP mode menu. Each button handler checks network reachability, then player level,
 * then the action points or gold the mode costs, and only after that runs the StartPvP coroutine.
 * StartPvP blocks input through FobidBox, shows the chosen button's highlight for one second, and
 * hands off to SetButtonAction, which dispatches the mode and unblocks input. Every LateUpdate
 * refreshes the ghost countdown and the season countdown; once the season countdown goes negative,
 * the rank point and the time attack best are reset.
 */
using System.Collections;
using UnityEngine;

public class PVPUI : MonoBehaviour
{
	/// <summary>
	/// The numeric values index SelectArray, so the array must hold the RANKING_MATCH, TIME_ATTACK,
	/// GHOST and RANKGING highlights in that order.
	/// </summary>
	public enum PVP_TYPE
	{
		RANKING_MATCH,
		TIME_ATTACK,
		GHOST,
		RANKGING
	}

	private const int DayToSec = 3600 * 24;
	private const int HourToSec = 3600;
	private const int MinToSec = 60;

	public GameObject[] SelectArray;

	public GameObject FobidBox;

	public UILabel LabelGhostTime;
	public UILabel LabelMatchTime;
	public UILabel LabelTimaAttackTime;

	public GameObject GhostPrice;
	public UILabel GhostRecordTime;

	public UILabel LabelSeasonOffTime;
	/// <summary>
	/// Seconds left in the ranking season. A negative value marks the season as over, and
	/// LateUpdate then stops recomputing it until the next OnEnable.
	/// </summary>
	float fSeasonOffTime = 0f;

	public static PVP_TYPE start_PVP_TYPE;

	int hour;
	int min;
	int sec;

	void Awake()
	{
		LabelSeasonOffTime.gameObject.SetActive(false);

		if (GameMng.bResolution34)
		{
			// Shrinks the whole panel to three quarters of its scale when GameMng.bResolution34 is
			// set.
			transform.localScale *= 0.75f;
		}
	}

	void OnEnable()
	{
		// Deactivating the object stops a running StartPvP coroutine, so the highlights and the
		// click blocker are cleared here in case they were left on.
		for (int i = 0; i < SelectArray.Length; i++)
		{
			SelectArray[i].SetActive(false);
		}

		SetBestTime();

		ForbidClick(false);

		// Remaining time is the season length minus the realtimeSinceStartup seconds elapsed since
		// rank_reward_Recivetime was stamped.
		fSeasonOffTime = ResouceDB.rank_reward_time - (Time.realtimeSinceStartup - ResouceDB.rank_reward_Recivetime);

		if (fSeasonOffTime < 0)
		{
			LabelSeasonOffTime.text = "SEASON OFF";
			LabelSeasonOffTime.gameObject.SetActive(true);
		}
	}

	void SetBestTime()
	{
		if (Singleton<ResouceDB>.Instance.m_pvpBestTime > 0)
		{
			LabelMatchTime.text = string.Format("[94B92A]Best [-]{0}", Singleton<Util>.Instance.GetTimeformat(Singleton<ResouceDB>.Instance.m_pvpBestTime));
		}
		else
		{
			LabelMatchTime.text = Singleton<StringMng>.Instance.Get(1023);
		}

		if (Singleton<TimeAttack>.Instance.bestTotalTime > 0)
		{
			LabelTimaAttackTime.text = string.Format("[94B92A]Best [-]{0}", Singleton<Util>.Instance.GetTimeformat(Singleton<TimeAttack>.Instance.bestTotalTime));
		}
		else
		{
			LabelTimaAttackTime.text = Singleton<StringMng>.Instance.Get(1023);
		}
	}

	public void OnPvP()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1146));
			return;
		}

		StartPVP();
	}

	void StartPVP()
	{
		if (IsPvpLevelLimit() == true)
		{
			return;
		}

		// Both match modes compare current action points with their own cost; a shortfall opens
		// the BULLET shop prompt instead of starting the match.
		if (Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.PVP_ConsumePoint)
		{
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
		}
		else
		{
			StartCoroutine(StartPvP(PVP_TYPE.RANKING_MATCH));
		}
	}

	public void OnTimeAttack()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1146));
			return;
		}

		StartTimeAttack();
	}

	void StartTimeAttack()
	{
		if (IsPvpLevelLimit() == true)
		{
			return;
		}

		if (Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.TIMEATTACK_ConsumePoint)
		{
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
		}
		else
		{
			StartCoroutine(StartPvP(PVP_TYPE.TIME_ATTACK));
		}
	}

	public void OnGhost()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1146));
			return;
		}

		StartGhost();
	}

	void StartGhost()
	{
		if (IsPvpLevelLimit() == true)
		{
			return;
		}

		if (Singleton<ResouceDB>.Instance.m_gold < Singleton<ConstData>.Instance.MakeGhostPrice)
		{
			ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
		}
		else
		{
			// While a previous ghost's timer is still running, a confirmation box is shown and
			// handed this object and the method name "MakeGhost". With no timer running, the ghost
			// is made straight away.
			if (GhostTimer.GetInstance().GetTime() > 0)
			{
				GameMng.GetInstance().ShowMessageBoxResourceYesNo(
					Singleton<StringMng>.Instance.Get(1019),
					MessageBoxResource.TYPE.GOLD,
					Singleton<ConstData>.Instance.MakeGhostPrice,
					gameObject,
					"MakeGhost",
					null, string.Empty);
			}
			else
			{
				MakeGhost();
			}
		}
	}

	void MakeGhost()
	{
		StartCoroutine(StartPvP(PVP_TYPE.GHOST));
	}

	public void OnRanking()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1146));
			return;
		}

		// Viewing rankings needs only a connection, with no level or cost check.
		StartCoroutine(StartPvP(PVP_TYPE.RANKGING));
	}

	IEnumerator StartPvP(PVP_TYPE type)
	{
		ForbidClick(true);
		SetButtonDirection(type, true);

		yield return new WaitForSeconds(1f);
		SetButtonDirection(type, false);	//화살표 off

		SetButtonAction(type);	//Pvp Start
	}

	void SetButtonDirection(PVP_TYPE type, bool bEnable)
	{
		SelectArray[(int)type].SetActive(bEnable);

		//back Enable
		if (bEnable == true)
		{
			// Restarts the child "Back2" position tween from its beginning so the arrow animation
			// replays on every press.
			TweenPosition tp = SelectArray[(int)type].transform.FindChild("Back2").GetComponent<TweenPosition>();
			tp.ResetToBeginning();
			tp.enabled = true;
		}
	}

	void SetButtonAction(PVP_TYPE type)
	{
		switch (type)
		{
			case PVP_TYPE.RANKING_MATCH:

				start_PVP_TYPE = PVP_TYPE.RANKING_MATCH;
				UserRequestController.GetInstance().PvPOffCheck();
				break;

			case PVP_TYPE.TIME_ATTACK:

				start_PVP_TYPE = PVP_TYPE.TIME_ATTACK;
				UserRequestController.GetInstance().PvPOffCheck();
				break;

			case PVP_TYPE.GHOST:

				Singleton<DBControllerRefer>.Instance.RequesMakeGhost(true);
				break;

			case PVP_TYPE.RANKGING:

				MainUI.GetInstance().GoChild(MainUI.UITYPE.RANKING);
				break;

		}

		// Clears the blocker that StartPvP set, for every mode, once the action has been
		// dispatched.
		ForbidClick(false);
	}

	void ForbidClick(bool enabled)
	{
		FobidBox.SetActive(enabled);
	}

	void LateUpdate()
	{
		SetTimer((int)GhostTimer.GetInstance().GetTime());

		// After the season ends, these resets and label updates run every frame while the panel is
		// enabled.
		if (fSeasonOffTime < 0)
		{
			Singleton<ResouceDB>.Instance.SetRankPoint(0);
			Singleton<TimeAttack>.Instance.BestTotalTime(0);
			LabelTimaAttackTime.text = Singleton<StringMng>.Instance.Get(1023);

			LabelSeasonOffTime.text = "SEASON OFF";
			LabelSeasonOffTime.gameObject.SetActive(true);
		}
		else
		{
			fSeasonOffTime = ResouceDB.rank_reward_time - (Time.realtimeSinceStartup - ResouceDB.rank_reward_Recivetime);

			// Example: 96339 seconds left gives 1 day, 2 hours, 45 minutes and 39 seconds, shown
			// as "SEASON\n1Day 02:45:39".
			int day = (int)fSeasonOffTime / DayToSec;
			int hour = (int)(fSeasonOffTime % DayToSec) / HourToSec;
			int min = (int)(fSeasonOffTime % DayToSec % HourToSec) / MinToSec;
			int sec = (int)(fSeasonOffTime % DayToSec % HourToSec % MinToSec);

			LabelSeasonOffTime.text = string.Format("SEASON\n{0}Day {1:D2}:{2:D2}:{3:D2}", day, hour, min, sec);
			LabelSeasonOffTime.gameObject.SetActive(true);
		}
	}

	void SetTimer(int time)
	{
		// Example: 3725 seconds gives "01:02:05"; hours are not wrapped into days. A zero or
		// negative time hides the countdown and shows the ghost price instead.
		if (time > 0)
		{
			hour = time / HourToSec;
			min = ((time % HourToSec) / MinToSec);
			sec = ((time % HourToSec) % MinToSec);

			LabelGhostTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, min, sec);
			SetLableState(true);
		}
		else
		{
			SetLableState(false);
		}
	}

	void SetLableState(bool ghostLive)
	{
		if (ghostLive == true)
		{
			LabelGhostTime.gameObject.SetActive(true);
			GhostPrice.SetActive(false);
			GhostRecordTime.gameObject.SetActive(true);
			GhostRecordTime.text = string.Format("[94B92A]Set [-]{0}", Singleton<Util>.Instance.GetTimeformat(Singleton<GhostData>.Instance.playerMadeGhostTime));
		}
		else
		{
			LabelGhostTime.gameObject.SetActive(false);
			GhostPrice.SetActive(true);
			GhostRecordTime.gameObject.SetActive(false);
			GhostPrice.GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ConstData>.Instance.MakeGhostPrice);
		}
	}

	bool IsPvpLevelLimit()
	{
		// Returns true after showing the level requirement message when the player is below
		// PvpAbleLevel, so callers simply stop.
		if (Singleton<ResouceDB>.Instance.m_level < Singleton<ConstData>.Instance.PvpAbleLevel)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1021, Singleton<ConstData>.Instance.PvpAbleLevel));
			return true;
		}

		return false;
	}
}
