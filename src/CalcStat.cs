/*
 * Computes the player's final combat stats from the selected gun's base values, the selected
 * character, status points from StatusMng and level rates from the upgrade tables, each rate
 * divided by a ConstData divisor. Speeds and sizes add bonuses to the base; aim time and reload
 * subtract them and are clamped. ConstData.LoadData must run first, since a zero divisor makes the
 * float division yield infinity or NaN. Each method also writes a summary to debugText.
 */
using UnityEngine;

public class CalcStat : MonoBehaviour {

	// 캐릭터로 적용되는 파츠 이동속도
	static public float GetCharPartsSpeed(int nCharID)
	{
		// nCharID only picks the level; the base parts speed comes from the selected character and
		// the rate from the selected gun's type. Example: rate 10 over divisor 100 gives 0.1,
		// added to base 1.5 for 1.6.
		int nCharLevel = CharacterTable.GetInstance().GetCharLevel(nCharID);

		float fLevelStat = 0f;

		fLevelStat = CharacterUpgradeTable.GetInstance().GetStatRate(nCharLevel, PlayerData.GetInstance().selectGun.m_gunType) / ConstData.GetInstance().character_partmove_num;

		float fTotalPartsSpeed = PlayerData.GetInstance().SelectChar.GetPartsSpeed() + fLevelStat;

		return fTotalPartsSpeed;
	}

	// 총 티엠 파츠이동 속도
	static public float CalcTotalPartsMoveSpeed(ref string debugText)
	{
		float fLevelStat = 0f;

		// In the tutorial the gun-level bonus stays 0.
		if( PlayData.GetInstance().m_bIsTutorial == false )
		{
			int nGunLevel = GunTable.GetInstance().GetGunLevel(PlayerData.GetInstance().selectGun.m_gunID);
			fLevelStat = GunUpgradeTable.GetInstance().GetStatRate(nGunLevel, PlayerData.GetInstance().selectGun.m_gunType) / ConstData.GetInstance().partmove_num;
			// The bonus scales with the gun's base: parts_speed 2, rate 20, partmove_num 100 gives
			// 2 × 0.2 = 0.4.
			fLevelStat = PlayerData.GetInstance().selectGun.parts_speed * fLevelStat;
		}
		float fCharSpeed = GetCharPartsSpeed(PlayerData.GetInstance().SelectChar.m_charID);

		float fTotalPartsSpeed = PlayerData.GetInstance().selectGun.parts_speed + StatusMng.GetInstance().GetPartSpeed() + fCharSpeed + fLevelStat + PlayerData.GetInstance().selectGun.GetAddPartMoveSpeed();

		// Unlike the other methods, a null debugText is left untouched here.
		if( debugText != null )
		{
			debugText = string.Format("파츠이동속도 = 총:{0:f2}, 스탯{1:f2}, 캐릭터{2:f2}, 건레벨스피드{3:f2}, 토탈{4:f2}", PlayerData.GetInstance().selectGun.parts_speed, StatusMng.GetInstance().GetPartSpeed(), fCharSpeed, fLevelStat, fTotalPartsSpeed);
		}
		
		return fTotalPartsSpeed;
	}

	// 조준속도
	static public float CalcTotalAimTime(float fGunLevelStat, ref string debugText)
	{
		// 총의 레벨에 따른 조준점 이동속도 보정
		float fGunSpeed = PlayerData.GetInstance().selectGun.aim_time * (fGunLevelStat / ConstData.GetInstance().aimmove_num);
		float fGunAddSpeed = PlayerData.GetInstance().selectGun.GetAddAimTime();
		
		float fStatSpeed = StatusMng.GetInstance().GetAimSpeed();
		float fCharSpeed = PlayerData.GetInstance().SelectChar.GetAimSpeed();
		
		// Example: aim_time 1.0 and level stat 10 over aimmove_num 100 give a gun bonus of 0.1;
		// with status 0.2, character 0.1 and gun add 0 the result is 0.6.
		float fAimMoveTime = PlayerData.GetInstance().selectGun.aim_time - fStatSpeed - fCharSpeed - fGunSpeed - fGunAddSpeed;

		// Clamped so bonuses can never make aim time negative.
		if( fAimMoveTime < 0f )
			fAimMoveTime = 0f;

		debugText = string.Format("조준속도 = 총:{0:f2}, 스탯 조준{1:f2}, 캐릭터{2:f2}, 총 추가{3:f2}, 토탈{4:f2}", PlayerData.GetInstance().selectGun.aim_time, StatusMng.GetInstance().GetAimSpeed(), PlayerData.GetInstance().SelectChar.GetAimSpeed(), fGunSpeed, fAimMoveTime);

		return fAimMoveTime;
	}
	
	// 조준판크기
	static public float CalcTotalAimSize(float fGunLevelStat, ref string debugText)
	{
		// 총의 레벨에 따른 조준판 사이즈 보정
		float fAimSize = PlayerData.GetInstance().selectGun.aim_size * (fGunLevelStat / ConstData.GetInstance().aimsize_num);
		float fGunAddAim = PlayerData.GetInstance().selectGun.GetAddAimSize();
		
		float fStatSpeed = StatusMng.GetInstance().GetAimSize();
		float fCharSpeed = PlayerData.GetInstance().SelectChar.GetAimSize();
		
		// Sizes are summed and not clamped.
		float fAimTime = PlayerData.GetInstance().selectGun.aim_size + fStatSpeed + fCharSpeed + fAimSize + fGunAddAim;
		
		debugText = string.Format("조준판크기 = 총:{0:f2}, 스탯{1:f2}, 캐릭터{2:f2}, 총 추가{3:f2}, 토탈{4:f2}", PlayerData.GetInstance().selectGun.aim_size, StatusMng.GetInstance().GetAimSize(), PlayerData.GetInstance().SelectChar.GetAimSize(), fGunAddAim, fAimTime);
		
		return fAimTime;
	}

	// 리로드
	static public float CalcTotalReload(float fGunLevelStat, ref string debugText)
	{
		
		// 총의 레벨에 따른 리로드 변화량
		float fReloadSpeed = PlayerData.GetInstance().selectGun.reload_time * (fGunLevelStat / ConstData.GetInstance().reload_num);
		float fGunAddReload = PlayerData.GetInstance().selectGun.GetAddReloadTime();

		// 캐릭터의 레벨에 따는 리로드 변화량
		int nCharLevel = CharacterTable.GetInstance().GetCharLevel(PlayerData.GetInstance().SelectChar.m_charID);
		float fCharLevelStat = CharacterUpgradeTable.GetInstance().GetStatRate(nCharLevel, PlayerData.GetInstance().selectGun.m_gunType) / ConstData.GetInstance().character_reload_num;
		// Character reload speed appears twice: scaled by the level rate here, and unscaled in the
		// total below.
		float fCharLevelReload = PlayerData.GetInstance().SelectChar.GetReloadSpeed() * fCharLevelStat;
		
		float fStatSpeed = StatusMng.GetInstance().GetReloadSpeed();
		
		float fReload = PlayerData.GetInstance().selectGun.reload_time - fStatSpeed - fCharLevelReload - fReloadSpeed - fGunAddReload - PlayerData.GetInstance().SelectChar.GetReloadSpeed();

		// The floor at SAFETY_RELOAD_TIME keeps large bonuses from driving reload below that
		// minimum.
		if( fReload < TargetMng.SAFETY_RELOAD_TIME )
			fReload = TargetMng.SAFETY_RELOAD_TIME;

		debugText = string.Format("리로드 = 총:{0:f2}, 스탯{1:f2}, 캐릭터{2:f2}, 총 추가{3:f2}, 토탈{4:f2}", PlayerData.GetInstance().selectGun.reload_time, fStatSpeed, fCharLevelReload , fGunAddReload, fReload);
		
		return fReload;
	}
	
	// 변경되는 선딜 속도 
	static public float CalcTotalSetupSpeed(ref string debugText)
	{
		float fCharLevelStat = ( CharacterTable.GetInstance().GetCharLevel(PlayerData.GetInstance().SelectChar.m_charID) * ConstData.GetInstance().Status_setupSpeed );
		// A multiplier based at 1.0: level 5 × Status_setupSpeed 0.02 gives 0.1, plus character
		// 0.05, for 1.15; there is no clamp.
		float fStatChange = 1.0f + PlayerData.GetInstance().SelectChar.GetSetupSpeed() + fCharLevelStat;
		
		debugText = string.Format("자세변경 = 캐릭터 레벨 자세:{0:f2}, 캐릭터{1:f2}, 토탈{2:f2}", fCharLevelStat , PlayerData.GetInstance().SelectChar.GetSetupSpeed(), fStatChange);

		return fStatChange;
	}
}
