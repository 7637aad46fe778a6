using UnityEngine;

/// <summary>
/// The user's currencies (gold, crystals, order mileage, action points), profile and record. Filled by SetBaseData from the login/user data
/// replies, then updated by server replies and local rewards. A change sets the MainUI label refresh flag.
/// </summary>
public class ResouceDB : Singleton<ResouceDB>
{
	// Seconds left until the ranking season ends, and when that value came
	public static int rank_reward_time;
	public static float rank_reward_Recivetime;

	public string m_guID;
	public string m_userID;			// Nickname
	public int m_level;

	public string m_rank;
	public int m_rankPoint;
	public int m_rankPointBest;
	public string m_rankAcm;		// Best rank

	public int m_gold;
	public int m_cash;				// Crystals
	public int m_orderMoney;

	public int m_actionPointCur;
	public int m_ActionPointMax;

	public int m_wins;				// Win streak
	public int m_totalWins;
	public int m_loseCount;
	public int m_seasonWins;
	public int m_bestWinsCount;		// Longest win streak
	public int m_pvpCount;			// Total battles (the basis of the grade)
	public float m_pvpBestTime;
	public float m_bestTimeAttack;

	public int m_charID;
	public int m_gunID;
	public int selectIcon;

	public int m_ghostPoint;
	public bool m_bMail;

	public int m_miniGameCount;		// Mini game tickets
	public bool m_miniGameAdFlag;	// Whether the extra mini game play by ad is already used

	/// <summary>
	/// The arguments are in the order of UserResponseController.SetBaseData, which passes CRemoteUserData_S.
	/// </summary>
	public void SetBaseData(string guid, string userId, int level, string rank, int rankPoint, int money, int cash, int orderMoney,
		int pointCur, int pointMax, int pointTime, int winLocal, int loseLocal, int character, int gun, float pvpBestTime,
		int winConsecutive, int icon, int totalMatch, int rankPointAcm, int ghostMakeSum, int winRank, float timeAttackAcm,
		int giftCheck, int ghostPoint, string rankAcm, int seasonWinCct, string country, int ticket, int ticketTime, bool minigameAd)
	{
		m_guID = guid;
		m_userID = userId;
		m_level = level;
		m_rank = rank;
		m_rankPoint = rankPoint;
		m_gold = money;
		m_cash = cash;
		m_orderMoney = orderMoney;
		m_actionPointCur = pointCur;
		m_ActionPointMax = pointMax;
		m_totalWins = winLocal;
		m_loseCount = loseLocal;
		m_charID = character;
		m_gunID = gun;
		m_pvpBestTime = pvpBestTime;
		m_wins = winConsecutive;
		selectIcon = icon;
		m_pvpCount = totalMatch;
		m_rankPointBest = rankPointAcm;
		m_bestWinsCount = winRank;
		m_bestTimeAttack = timeAttackAcm;
		m_bMail = (giftCheck != 0);
		m_ghostPoint = ghostPoint;
		m_rankAcm = rankAcm;
		m_seasonWins = seasonWinCct;
		m_miniGameCount = ticket;
		m_miniGameAdFlag = minigameAd;

		// The refill time left goes to each timer
		ActionPointTimer.GetInstance().SetTime(pointTime);
		MiniGameTimer.GetInstance().SetTime(ticketTime);

		Singleton<PlayData>.Instance.NationalCode(country);
		// Equipped character (the gun is set by GameMng.ChangeScene on entering MainUI)
		Singleton<PlayerData>.Instance.SetCharData(character);

		Refresh();
	}

	void Refresh()
	{
		Singleton<UpdateFlag>.Instance.MainUpdate(true);
	}

	#region Action points
	// Timer refills only up to the maximum
	public void AddActionPoint()
	{
		if (m_actionPointCur < m_ActionPointMax)
			m_actionPointCur++;
		Refresh();
	}

	public void SetActionPoint(int point)
	{
		m_actionPointCur = point;
		Refresh();
	}

	public void UseActionPoint(int cost)
	{
		m_actionPointCur -= cost;
		Refresh();
	}

	public bool IsPointMax()
	{
		return m_actionPointCur >= m_ActionPointMax;
	}
	#endregion

	#region Currencies
	public void AddGold(int gold)			{ m_gold += gold; Refresh(); }
	public void SetGold(int gold)			{ m_gold = gold; Refresh(); }
	public void UseGold(int gold)			{ m_gold -= gold; Refresh(); }

	public void AddCash(int cash)			{ m_cash += cash; Refresh(); }
	public void SetCash(int cash)			{ m_cash = cash; Refresh(); }
	public void UseCash(int cash)			{ m_cash -= cash; Refresh(); }

	public void AddOrderMoney(int money)	{ m_orderMoney += money; Refresh(); }
	public void SetOrderMoney(int money)	{ m_orderMoney = money; Refresh(); }
	public void UseOrderMoney(int money)	{ m_orderMoney -= money; Refresh(); }
	#endregion

	#region Record, rank
	public void AddRankPoint(int point)		{ m_rankPoint += point; Refresh(); }
	public void SetRankPoint(int point)		{ m_rankPoint = point; Refresh(); }
	public void SetRank(string rank)		{ m_rank = rank; Refresh(); }
	public void SetPVPCount(int count)		{ m_pvpCount = count; Refresh(); }

	public void WinsAdd()
	{
		m_wins++;
		m_totalWins++;
	}

	public void WinsClear()
	{
		m_wins = 0;
		m_loseCount++;
	}
	#endregion

	#region Equipment, notices
	public void SetChar(int charID)		{ m_charID = charID; }
	public void SetGun(int gunID)		{ m_gunID = gunID; }
	public void SetIcon(int iconID)		{ selectIcon = iconID; Refresh(); }

	public void EnableMailFlag(bool enable)
	{
		m_bMail = enable;
	}

	public void ResetGhostPoint()
	{
		m_ghostPoint = 0;
	}
	#endregion

	#region Mini game
	public bool MiniGameAble()
	{
		return m_miniGameCount > 0;
	}

	public void FullMiniGameCount()
	{
		m_miniGameCount = Singleton<ConstData>.Instance.MiniGame_Max;
	}

	public void SetMiniGameTicket(int ticket)
	{
		m_miniGameCount = ticket;
	}

	public bool IsEnableMiniGameAd()
	{
		return !m_miniGameAdFlag;
	}

	public void SetMiniGameAdFlag(bool flag)
	{
		m_miniGameAdFlag = flag;
	}
	#endregion
}
