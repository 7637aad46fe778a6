/// <summary>
/// One row of the ranking reply (4030), for the PVP, time attack and wins boards.
/// </summary>
public class CRemoteUserRanking_S
{
	public string name = "";
	public string rank = "";
	public int rank_point;
	public int pvp_count;
	public int old_rank;
	public string country = "";
	public int gun_id;
	public int gun_level;
	public float time_attack;
	public int ta_old_rank;
	public int season_win_cct;
}
