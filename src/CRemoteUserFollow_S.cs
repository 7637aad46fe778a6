/// <summary>
/// One friend of the follow replies (4023, 4025), as FollowTable keeps it.
/// </summary>
public class CRemoteUserFollow_S
{
	public string f_guid = "";
	public string f_name = "";
	public int f_level;
	public string f_rank = "";
	public int f_win;
	public int f_lose;
	public int pvp_count;
}
