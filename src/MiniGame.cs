/// <summary>
/// 미니게임 보상. 한 발 맞출 때마다 PlayUI.OnShootMiniGame 이 ORDER 값을 그대로 골드, 주문량으로 넘긴다.
/// 최종 보상은 서버가 결과(RequestMiniGameResuelt)의 적중 수로 계산해 돌려준다.
/// </summary>
public class MiniGame
{
	public enum ORDER
	{
		SHOOT = 1,		// 적중 1회당 주문량
		GOLD = 10,		// 적중 1회당 골드
	}
}
