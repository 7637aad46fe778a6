/// <summary>
/// Mini game rewards. On each hit PlayUI.OnShootMiniGame passes the ORDER values as they are, as gold and order amount.
/// The server computes the final reward from the hit count in the result (RequestMiniGameResuelt) and sends it back.
/// </summary>
public class MiniGame
{
	public enum ORDER
	{
		SHOOT = 1,		// Order amount per hit
		GOLD = 10,		// Gold per hit
	}
}
