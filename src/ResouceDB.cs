using UnityEngine;

/// <summary>
/// 유저 재화(골드, 크리스탈, 주문 마일리지, 행동력)와 프로필, 전적. 로그인/유저 데이터 응답의 SetBaseData 로
/// 채워지고, 이후 서버 응답과 로컬 보상으로 갱신된다. 값이 바뀌면 MainUI 라벨 갱신 플래그를 세운다.
/// </summary>
public class ResouceDB : Singleton<ResouceDB>
{
	// 랭킹 시즌 종료까지 남은 시간(초)과 그 값을 받은 시각
	public static int rank_reward_time;
	public static float rank_reward_Recivetime;

	public string m_guID;
	public string m_userID;			// 닉네임
	public int m_level;

	public string m_rank;
	public int m_rankPoint;
	public int m_rankPointBest;
	public string m_rankAcm;		// 최고 랭크

	public int m_gold;
	public int m_cash;				// 크리스탈
	public int m_orderMoney;

	public int m_actionPointCur;
	public int m_ActionPointMax;

	public int m_wins;				// 연승
	public int m_totalWins;
	public int m_loseCount;
	public int m_seasonWins;
	public int m_bestWinsCount;		// 최다 연승
	public int m_pvpCount;			// 총 대전 수 (계급 기준)
	public float m_pvpBestTime;
	public float m_bestTimeAttack;

	public int m_charID;
	public int m_gunID;
	public int selectIcon;

	public int m_ghostPoint;
	public bool m_bMail;

	public int m_miniGameCount;		// 미니게임 티켓
	public bool m_miniGameAdFlag;	// 광고로 미니게임 추가 플레이를 이미 썼는지

	/// <summary>
	/// 인자 순서는 CRemoteUserData_S 를 넘기는 UserResponseController.SetBaseData 와 같다.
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

		// 남은 충전 시간은 각 타이머로
		ActionPointTimer.GetInstance().SetTime(pointTime);
		MiniGameTimer.GetInstance().SetTime(ticketTime);

		Singleton<PlayData>.Instance.NationalCode(country);
		// 장착 캐릭터 (총은 MainUI 로 들어갈 때 GameMng.ChangeScene 이 설정)
		Singleton<PlayerData>.Instance.SetCharData(character);

		Refresh();
	}

	void Refresh()
	{
		Singleton<UpdateFlag>.Instance.MainUpdate(true);
	}

	#region 행동력
	// 타이머 회복은 최대치까지만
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

	#region 재화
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

	#region 전적, 랭크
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

	#region 장착, 알림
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

	#region 미니게임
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
