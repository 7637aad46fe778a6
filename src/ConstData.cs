/*
 * Holds game-wide tuning constants read from the CommonData table, where each row has a name and a
 * float value. LoadData walks the rows and SetData matches the name against a fixed list, storing
 * the value into one property, multiplied by 60 or cast to int as needed; unknown names are
 * ignored and a repeated name overwrites the earlier value. Properties missing from the table keep
 * their default of 0, and the minigame values are not read from the table.
 */
using UnityEngine;
using System.Collections;
using DocsPin;

public class ConstData : Singleton<ConstData>
{
	public float TIME_ActionPoint { get; private set; }
	public int EmptyCharID { get; private set; }
	public int MakeGhostPrice { get; private set; }
	public int ReMakeGhostPrice { get; private set; }
	public float GhostShootTimeAddMax { get; private set; }
	public int PvpAbleLevel { get; private set; }
	public int PVPGhostWaitTime { get; private set; }
	public int PVP_ConsumePoint { get; private set; }
	public int PVP_HeartCount { get; private set; }

	/// <summary>
	/// The array itself cannot be replaced, but its four slots are filled by the timeAttackGunID1
	/// to timeAttackGunID4 rows.
	/// </summary>
	public readonly int[] TIMEATTACK_GunID = new int[4];
	public int TIMEATTACK_Round { get; private set; }
	public int TIMEATTACK_ConsumePoint { get; private set; }
	public int TIMEATTACK_Rematch_ConsumePoint { get; private set; }

	public int CampaignMax { get; private set; }

	public int Tutorial_CharID { get; private set; }
	public int Tutorial_Chapter { get; private set; }
	public int Tutorial_Gun { get; private set; }

	public float Status_ReloadSpeed { get; private set; }
	public float Status_AimSpeed { get; private set; }
	public float Status_AimSize { get; private set; }
	public float Status_PartSpeed { get; private set; }
	public float Status_setupSpeed { get; private set; }
	public int Status_Max { get; private set; }

	public int Start_iconID { get; private set; }

	public int Follow_Max { get; private set; }
	public float UnityAd_Time { get; private set; }

	public int UnityAd_showCondition { get; private set; }

	public int Status_Reset_Cost { get; private set; }

	public int Review_reward { get; private set; }

	public int Tutorial_reward { get; private set; }

	public int CrossShock_reward { get; private set; }

	public int UnityAd_goldTime { get; private set; }

	public int UnityAd_goldReward { get; private set; }

	public float MiniGame_LimitTime { get; private set; }

	public int MiniGame_Max { get; private set; }

	public float MiniGame_ResetTime { get; private set; }

	/// <summary>
	/// Divisors CalcStat applies to upgrade-table rates; left at 0 they turn those results into
	/// infinity or NaN.
	/// </summary>
	public float partmove_num			{ get; private set; }
	public float aimmove_num			{ get; private set; }
	public float reload_num				{ get; private set; }
	public float aimsize_num			{ get; private set; }
	public float character_partmove_num { get; private set; }
	public float character_reload_num	{ get; private set; }

	public void LoadData()
	{
		// CSVData를 읽어들인다.
		DocsData clsCSVData = DocLoadMng.GetInstance().LoadData( DocLoadMng.DATAFILES.CommonData );

		// 로딩에 성공하면
		if ( clsCSVData != null )
		{
			ArrayList keyList = clsCSVData.getRowKeyList();
			
			for ( int i = 0 ; i < keyList.Count ; ++i )
			{
				string key = keyList[ i ].ToString();

				// Every value is read as float, so integer settings arrive through the casts in
				// SetData.
				SetData(clsCSVData.get<string>(key , "name"), clsCSVData.get<float>(key , "value"));
			}
		}

		// Assigned after the loop on every call, even when the table failed to load.
		MiniGame_LimitTime = 30;
		MiniGame_Max = 3;
		MiniGame_ResetTime = 86400;
	}

	private void SetData(string type, float value)
	{
		// Ordinal, case-sensitive comparisons; the first matching branch wins.
		if(type.Equals("actionPointRefeshTime"))
		{
			// Multiplied by 60, so a table value of 5 is stored as 300.
			TIME_ActionPoint = value * 60f;
		}
		else if(type.Equals("emptyCharID"))
		{
			// Casting truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			EmptyCharID = (int)value;
		}
		else if(type.Equals("makeGhostPrice"))
		{
			MakeGhostPrice = (int)value;
		}
		else if(type.Equals("reMakeGhostPrice"))
		{
			ReMakeGhostPrice = (int)value;
		}
		else if(type.Equals("ghostShootTime"))
		{
			// Truncated to a whole number even though the property is a float.
			GhostShootTimeAddMax = (int)value;
		}
		else if(type.Equals("pvpAbleLevel"))
		{
			PvpAbleLevel = (int)value;
		}
		else if(type.Equals("pvpGhostWaitTime"))
		{
			PVPGhostWaitTime = (int)value;
		}
		else if(type.Equals("pvpMatch_NeedPoint"))
		{
			PVP_ConsumePoint = (int)value;
		}
		else if(type.Equals("pvpHeartCount"))
		{
			PVP_HeartCount = (int)value;
		}
		else if(type.Equals("timeAttackGunID1"))
		{
			TIMEATTACK_GunID[0] = (int)value;
		}
		else if(type.Equals("timeAttackGunID2"))
		{
			TIMEATTACK_GunID[1] = (int)value;
		}
		else if(type.Equals("timeAttackGunID3"))
		{
			TIMEATTACK_GunID[2] = (int)value;
		}
		else if(type.Equals("timeAttackGunID4"))
		{
			TIMEATTACK_GunID[3] = (int)value;
		}
		else if(type.Equals("timeAttackRoundCount"))
		{
			TIMEATTACK_Round = (int)value;
		}
		else if(type.Equals("timeAttack_NeedPoint"))
		{
			TIMEATTACK_ConsumePoint = (int)value;
			// Half the cost by integer division: 15 becomes 7.
			TIMEATTACK_Rematch_ConsumePoint = TIMEATTACK_ConsumePoint/2;
		}
		else if(type.Equals("campaignMax"))
		{
			CampaignMax = (int)value;
		}
		else if(type.Equals("tutorial_CharID"))
		{
			Tutorial_CharID = (int)value;
		}
		else if(type.Equals("tutorial_Campaign"))
		{
			Tutorial_Chapter = (int)value;
		}
		else if(type.Equals("tutorial_GunID"))
		{
			Tutorial_Gun = (int)value;
		}
		else if(type.Equals("status_reloadSpeed"))
		{
			Status_ReloadSpeed = value;
		}
		else if(type.Equals("status_aimSpeed"))
		{
			Status_AimSpeed = value;
		}
		else if(type.Equals("status_aimSize"))
		{
			Status_AimSize = value;
		}
		else if(type.Equals("status_partSpeed"))
		{
			Status_PartSpeed = value;
		}
		else if(type.Equals("status_setupSpeed"))
		{
			Status_setupSpeed = value;
		}
		else if(type.Equals("status_max"))
		{
			Status_Max = (int)value;
		}
		else if(type.Equals("start_iconID"))
		{
			Start_iconID = (int)value;
		}
		else if(type.Equals("follow_max"))
		{
			Follow_Max = (int)value;
		}
		else if(type.Equals("unityad_time"))
		{
			// Stored before UnityAds.InitTime runs, and InitTime runs each time this row is
			// loaded.
			UnityAd_Time = value * 60f;
			UnityAds.GetInstance().InitTime();
		}
		else if(type.Equals("unityad_showCondition"))
		{
			UnityAd_showCondition = (int)value;
		}
		else if(type.Equals("status_reset_cost"))
		{
			Status_Reset_Cost = (int)value;
		}
		else if(type.Equals("review_reward"))
		{
			Review_reward = (int)value;
		}
		else if(type.Equals("tutorial_reward"))
		{
			Tutorial_reward = (int)value;
		}
		else if(type.Equals("crossShock_reward"))
		{
			CrossShock_reward = (int)value;
		}
		else if(type.Equals("unityad_goldTime"))
		{
			UnityAd_goldTime = (int)value;
		}
		else if(type.Equals("unityad_goldReward"))
		{
			UnityAd_goldReward = (int)value;
		}
		else if(type.Equals("partmove_num"))
		{
			partmove_num = value;
		}
		else if(type.Equals("aimmove_num"))
		{
			aimmove_num = value;
		}
		else if(type.Equals("reload_num"))
		{
			reload_num = value;
		}
		else if(type.Equals("aimsize_num"))
		{
			aimsize_num = value;
		}
		else if(type.Equals("character_partmove_num"))
		{
			character_partmove_num = value;
		}
		else if(type.Equals("character_reload_num"))
		{
			character_reload_num = value;
		}
	}
}
