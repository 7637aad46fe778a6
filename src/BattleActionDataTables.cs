/// <summary>
/// Action codes sent to the opponent during a battle. The receiver turns them into EnemyMng.ENEMY_ACTION in
/// EnemyMng.RunEnemyAction(int), so each value must equal its ENEMY_ACTION number.
/// </summary>
public class BattleActionDataTables
{
	public enum BATTLE_ACTION_TYPE
	{
		TARGET_MISS = 8,	// Aim missed      -> ENEMY_ACTION.FAILAIM
		PARTS_FAILURE = 9,	// Assembly failed -> ENEMY_ACTION.FAILASM
		TARGETING = 10,		// Aim hit (hit rate) -> ENEMY_ACTION.DAMAGE
	}
}
