/// <summary>
/// 배틀 중 상대에게 보내는 행동 코드. 받는 쪽은 EnemyMng.RunEnemyAction(int) 에서 EnemyMng.ENEMY_ACTION 으로
/// 바꿔 처리하므로 값은 ENEMY_ACTION 의 번호와 같아야 한다.
/// </summary>
public class BattleActionDataTables
{
	public enum BATTLE_ACTION_TYPE
	{
		TARGET_MISS = 8,	// 조준 실패   -> ENEMY_ACTION.FAILAIM
		PARTS_FAILURE = 9,	// 조립 실패   -> ENEMY_ACTION.FAILASM
		TARGETING = 10,		// 조준 명중(명중률) -> ENEMY_ACTION.DAMAGE
	}
}
