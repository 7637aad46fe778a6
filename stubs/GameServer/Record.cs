// Plain stand-in for the game's login and game server: the in-memory record of one player.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace GameServer
{
	public class Gift { public int id, giftId, rankValue; public long until; }

	// One per player id (the login id is the guid, ResouceDB.m_guID and GooglePlayMng.m_googleID alike).
	public class Record
	{
		public const int GhostLife = 86400, MiniGameMax = 3, MiniGameReset = 86400, SeasonTime = 86400, GiftLife = 7 * 86400;

		public string guid, name, country = "kr";
		public int level = 1, rankPoint, rankPointBest, gold = 1000, cash = 100, order, ap = 10, apMax = 10;
		public long apStamp = Now;
		public int winStreak, bestWinStreak, wins, losses, pvpCount, seasonWins;
		public float pvpBestTime;
		public int gun, character, icon;
		public Dictionary<int, int> guns = new Dictionary<int, int>(), chars = new Dictionary<int, int>();
		public List<int> icons = new List<int>();
		public Dictionary<int, int> chapters = new Dictionary<int, int>();   // chapter -> levels cleared (= next level)
		public List<int> quests = new List<int>();
		public int[] stats = new int[4];
		public int statPoints;
		public float[] ghost;                                              // 6 recorded times, null until made
		public float ghostTime;
		public long ghostMadeAt;
		public int ghostPoint, ghostMakeSum;
		public float taBest;
		public float[] taBestRounds = new float[4];
		public int ticket = MiniGameMax;
		public long ticketStamp;
		public bool miniGameAd;
		public Dictionary<int, Gift> gifts = new Dictionary<int, Gift>();
		public int nextGift = 1;
		public Dictionary<string, int[]> follows = new Dictionary<string, int[]>();   // friend guid -> {wins, losses} against them
		public DateTime attendDate;
		public int attendDays;
		public HashSet<string> coupons = new HashSet<string>();
		public bool reviewed;
		public HostID host;                                                // its latest connection

		public static long Now { get { return Environment.TickCount64 / 1000; } }

		public string Rank { get { return RankOf(rankPoint); } }
		public static string RankOf(int rp) { return rp < 100 ? "Bronze" : rp < 300 ? "Silver" : rp < 600 ? "Gold" : rp < 1000 ? "Expert" : rp < 1500 ? "Master" : "Legend"; }

		// Action points and mini-game tickets come back with time.
		public void Tick(int apPeriod)
		{
			long now = Now;
			if (ap >= apMax || apPeriod <= 0) apStamp = now;
			else
			{
				long n = (now - apStamp) / apPeriod;
				ap = (int)Math.Min(apMax, ap + n);
				apStamp += n * apPeriod;
			}
			if (ticket <= 0 && now - ticketStamp >= MiniGameReset) { ticket = MiniGameMax; miniGameAd = false; }
		}

		public int ApTime(int apPeriod) { return ap >= apMax ? 0 : (int)Math.Max(0, apPeriod - (Now - apStamp)); }
		public int TicketTime { get { return ticket > 0 ? 0 : (int)Math.Max(0, MiniGameReset - (Now - ticketStamp)); } }
		public int GhostLeft { get { return ghost == null ? 0 : (int)Math.Max(0, GhostLife - (Now - ghostMadeAt)); } }
		public bool AttendedToday { get { return attendDate == DateTime.UtcNow.Date; } }
		public int GunLevel { get { return guns.TryGetValue(gun, out int l) ? l : 0; } }
		public int CharLevel { get { return chars.TryGetValue(character, out int l) ? l : 0; } }

		public void SpendAp(int cost) { ap = Math.Max(0, ap - cost); }

		public void AddGift(int giftId, int rankValue = 0)
		{
			int id = nextGift++;
			gifts[id] = new Gift { id = id, giftId = giftId, rankValue = rankValue, until = Now + GiftLife };
		}

		public CRemoteStatData_S Stat()
		{
			return new CRemoteStatData_S { reload_speed = stats[0], aim_speed = stats[1], aim_size = stats[2], parts_speed = stats[3] };
		}

		public CRemoteUserData_S UserData(int apPeriod)
		{
			return new CRemoteUserData_S
			{
				m_Guid = guid, m_UserId = name, m_Level = level, m_Rank = Rank, m_RankPoint = rankPoint, m_Money = gold, m_Cash = cash,
				order_money = order, m_PointCur = ap, m_PointMax = apMax, m_PointTime = ApTime(apPeriod), m_WinLocal = wins, m_LoseLocal = losses,
				m_character = character, m_gun = gun, m_pvp_best_time = pvpBestTime, m_win_consecutive = winStreak, m_icon = icon,
				total_match = pvpCount, m_rank_point_acm = rankPointBest, m_gost_make_sum = ghostMakeSum, m_WinRank = bestWinStreak,
				m_time_attack_acm = taBest, gift_check = gifts.Count > 0 ? 1 : 0, gost_point = ghostPoint, m_rank_acm = RankOf(rankPointBest),
				season_win_cct = seasonWins, m_country = country, ticket = ticket, ticket_time = TicketTime, minigame_ad = miniGameAd,
				m_gost_time = GhostLeft, m_gost_guntime = ghostTime, m_TimeAttack_time = taBest, m_TimeAttack_first_time = taBestRounds[0],
				m_TimeAttack_second_time = taBestRounds[1], m_TimeAttack_Third_time = taBestRounds[2], m_TimeAttack_fourth_time = taBestRounds[3],
				m_reroad_speed = stats[0], m_aim_speed = stats[1], m_aim_size = stats[2], m_parts_speed = stats[3], m_stat_sum = statPoints,
			};
		}

		public CRemoteUserFollow_S Follow(Record me)
		{
			int[] wl = me != null && me.follows.TryGetValue(guid, out int[] v) ? v : new int[2];
			return new CRemoteUserFollow_S { f_guid = guid, f_name = name, f_level = level, f_rank = Rank, f_win = wl[0], f_lose = wl[1], pvp_count = pvpCount };
		}

		public Dictionary<int, CRemoteGunData_S> GunList() { return guns.Select((p, i) => (p, i)).ToDictionary(x => x.i, x => new CRemoteGunData_S { gun_id = x.p.Key, gun_level = x.p.Value }); }
		public Dictionary<int, CRemoteCharacterData_S> CharList() { return chars.Select((p, i) => (p, i)).ToDictionary(x => x.i, x => new CRemoteCharacterData_S { char_id = x.p.Key, char_level = x.p.Value }); }
	}
}
