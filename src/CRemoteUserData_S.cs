/// <summary>
/// The user record of the user data replies (4003, 4004). Fields are in wire order; the first 31 are the
/// arguments of ResouceDB.SetBaseData in the same order.
/// </summary>
public class CRemoteUserData_S
{
	public string m_Guid = "";
	public string m_UserId = "";          // Nickname
	public int m_Level;
	public string m_Rank = "";
	public int m_RankPoint;
	public int m_Money;                   // Gold
	public int m_Cash;                    // Crystals
	public int order_money;
	public int m_PointCur;                // Action points
	public int m_PointMax;
	public int m_PointTime;               // Seconds until the next action point
	public int m_WinLocal;
	public int m_LoseLocal;
	public int m_character;
	public int m_gun;
	public float m_pvp_best_time;
	public int m_win_consecutive;
	public int m_icon;
	public int total_match;
	public int m_rank_point_acm;
	public int m_gost_make_sum;
	public int m_WinRank;
	public float m_time_attack_acm;
	public int gift_check;
	public int gost_point;
	public string m_rank_acm = "";
	public int season_win_cct;
	public string m_country = "";
	public int ticket;                    // Mini game plays
	public int ticket_time;
	public bool minigame_ad;
	public int m_gost_time;
	public float m_gost_guntime;
	public float m_TimeAttack_time;
	public float m_TimeAttack_first_time;
	public float m_TimeAttack_second_time;
	public float m_TimeAttack_Third_time;
	public float m_TimeAttack_fourth_time;
	public int m_reroad_speed;
	public int m_aim_speed;
	public int m_aim_size;
	public int m_parts_speed;
	public int m_stat_sum;                // Stat points left
}
