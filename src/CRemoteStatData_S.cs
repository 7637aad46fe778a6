/// <summary>
/// The four stat values sent with the battle, time attack and campaign start replies (StatusMng.SetValue).
/// </summary>
public class CRemoteStatData_S
{
	public int reload_speed;
	public int aim_speed;
	public int aim_size;
	public int parts_speed;
}
