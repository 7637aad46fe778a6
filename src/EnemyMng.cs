/*
 * Runs the opponent's gun. It sets up the enemy parts and bullet loader for the current play type,
 * runs their assembly, and fires either on a timer or in response to network battle actions. SetAi
 * must run before RunProcess, because it fills the part data and m_shootTime that RunProcess and
 * ShootAction read. Every state change goes through SetState, where READY and DEATH cancel all
 * running part actions and the shoot coroutine. Incoming actions arrive as ints through
 * RunEnemyAction and are sent on to parts, UI, damage or the win decision.
 */
using UnityEngine;
using System.Collections;

public class EnemyMng : MonoBehaviour {

	public EnemyParts[] m_EnemyPartsList;
	public EnemyBulletLoad m_EnemyBulletLoad;
	public Transform m_CenterDummy;
	public Transform m_DisconnectEnemy;
	static EnemyMng instance = null;
	/// <summary>
	/// Set from AiTable only in PVE; the other modes leave it unchanged.
	/// </summary>
	AiTable.LevelData m_curAiData;
	
	public enum AI_ACTION_STATE
	{
		READY = 0,
		ASSEMBLING,
		BULLET_LOADING,
		TARGETING,
		END,
		DEATH,
	}
	
	AI_ACTION_STATE m_aiState;
	
	/// <summary>
	/// Delay in seconds before the first enemy shot. PVE sets it from AI data, GHOST and FOLLOW set
	/// it from ghost data, and PVP leaves it unset.
	/// </summary>
	float m_shootTime;
	
	/// <summary>
	/// The handle is kept so CancleAllAction can stop the shooting loop.
	/// </summary>
	Coroutine _ShootActionCoroutine;
    
    public static EnemyMng GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(EnemyMng)) as EnemyMng;
            if (!instance)
                Debug.LogError("There needs to be one active EnemyMng script on a GameObject in your scene.");
        }
        return instance;
    }
	
	/// <summary>
	/// Logs the change, stores the new state, then runs its side effects: READY and DEATH cancel
	/// all actions, and BULLET_LOADING shows the enemy aim. Any other state only changes the value.
	/// </summary>
	public void SetState(AI_ACTION_STATE state)
	{
		Debug.LogWarningFormat("AI 상태전환 : {0}->{1}", m_aiState, state);
		m_aiState = state;
		
		switch(m_aiState)
		{
		case AI_ACTION_STATE.READY:
			CancleAllAction();
			break;
		case AI_ACTION_STATE.BULLET_LOADING:
			EnemyCharControl.GetInstance().ShowAim();
			break;
		case AI_ACTION_STATE.DEATH:
			CancleAllAction();
			break;
		}
	}
	
	public bool IsDeath()
	{
		return (m_aiState == AI_ACTION_STATE.DEATH);
	}

	public void ShowDisConnectUI()
	{
		// Because of the active check, repeated calls set the label only once.
		if (!m_DisconnectEnemy.gameObject.activeSelf)
		{
			m_DisconnectEnemy.FindChild("Label").GetComponent<UILabel>().text = Singleton<StringMng>.Instance.Get(1147);
			m_DisconnectEnemy.gameObject.SetActive(true);
		}
	}
	
	public void SetAi()
	{
		// In PVE, READY runs first and its CancleAllAction deactivates the parts; SetPartsData
		// then reactivates and fills them. MAKE_GHOST, TIMEATTACK and MINI hide every part and set
		// no data.
		switch(PlayUI.m_playType)
		{
		case PlayUI.PLAY_TYPE.PVE:
			m_curAiData = Singleton<AiTable>.Instance.m_curLevelData;	
			SetState(AI_ACTION_STATE.READY);
			
			SetPartsData();
			SetAllPartsEable(true);
			break;
		case PlayUI.PLAY_TYPE.PVP:
			SetPartsData_PvP();
			SetAllPartsEable(true);
			break;
		case PlayUI.PLAY_TYPE.MAKE_GHOST:
			SetAllPartsEable(false);
			break;
		case PlayUI.PLAY_TYPE.TIMEATTACK:
			SetAllPartsEable(false);
			break;
		case PlayUI.PLAY_TYPE.GHOST:
			SetPartsData_PvPwithGhost();
			SetAllPartsEable(true);
			break;
		case PlayUI.PLAY_TYPE.FOLLOW:
			SetPartsData_PvPwithGhost();
			SetAllPartsEable(true);
			break;
		case PlayUI.PLAY_TYPE.MINI:
			SetAllPartsEable(false);
			break;
		}
	}
	
	void SetPartsData()
	{
		// The list's last element counts as the gun body and gets true as its final argument.
		// Index i also picks the matching assemble time and part ID, so those arrays need at least
		// as many entries as m_EnemyPartsList.
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			m_EnemyPartsList[i].gameObject.SetActive(true);
			if(i >= m_EnemyPartsList.Length-1)
			{
				//본체(슬라이드) 일땐 마지막 파라미터 true.
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(m_curAiData.m_assembleTime[i], m_curAiData.m_aiGunID, m_curAiData.m_partID[i], true, m_CenterDummy.position);
			}
			else
			{
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(m_curAiData.m_assembleTime[i], m_curAiData.m_aiGunID, m_curAiData.m_partID[i], false, m_CenterDummy.position);
			}
		}
		
		// In the tutorial, the tutorial's invoke time replaces the AI's bullet-load time.
		if (Singleton<PlayData>.Instance.m_bIsTutorial)
		{
			m_EnemyBulletLoad.SetData(Singleton<PlayData>.Instance.m_tutorialInvokeTime);
		}
		else
		{
			m_EnemyBulletLoad.SetData(m_curAiData.m_bulletLoadTime);
		}
		
		m_shootTime = m_curAiData.m_shootTime;
	}
	
	void SetPartsData_PvPwithGhost()
	{
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			m_EnemyPartsList[i].gameObject.SetActive(true);
			if(i >= m_EnemyPartsList.Length-1)
			{
				//본체일땐 마지막 파라미터 true.
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(Singleton<GhostData>.Instance.enemyGhost.timeList[i], Singleton<PvpData>.Instance.m_gunData.m_gunID, Singleton<PvpData>.Instance.m_ShowParts[i], true, m_CenterDummy.position);
			}
			else
			{
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(Singleton<GhostData>.Instance.enemyGhost.timeList[i], Singleton<PvpData>.Instance.m_gunData.m_gunID, Singleton<PvpData>.Instance.m_ShowParts[i], false, m_CenterDummy.position);
			}
		}
		
		// Index 4 of the ghost's time list feeds the bullet loader, and the same value bounds the
		// failed-assembly delay in RunProcess.
		m_EnemyBulletLoad.SetData(Singleton<GhostData>.Instance.enemyGhost.timeList[4]);
		m_shootTime = Singleton<GhostData>.Instance.enemyGhost.GetAddedShootTime();
	}
	
	void SetPartsData_PvP()
	{
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			m_EnemyPartsList[i].gameObject.SetActive(true);
			if(i >= m_EnemyPartsList.Length-1)
			{
				//본체일땐 마지막 파라미터 true.
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(0, Singleton<PvpData>.Instance.m_gunData.m_gunID, Singleton<PvpData>.Instance.m_ShowParts[i], true, m_CenterDummy.position);
			}
			else
			{
				m_EnemyPartsList[i].GetComponent<EnemyParts>().SetData(0, Singleton<PvpData>.Instance.m_gunData.m_gunID, Singleton<PvpData>.Instance.m_ShowParts[i], false, m_CenterDummy.position);
			}
		}

		// PVP passes 0 for every assemble and load time and leaves m_shootTime unset. RunProcess
		// skips PVP, so its parts move only through RunEnemyAction.
		m_EnemyBulletLoad.SetData(0);

	}
	
	public void StartReadyAction()
	{
		SoundMng.sharedManager.PlaySound("BSE_01");
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			m_EnemyPartsList[i].GetComponent<EnemyParts>().RunReadyAction();
		}
	}
	
	public void SetAllPartsEable(bool enabled)
	{
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			m_EnemyPartsList[i].gameObject.SetActive(enabled);
			
		}
	}
	
	public void RunProcess()
	{
		// Only non-tutorial PVE and GHOST run the local timeline; the other modes do nothing here.
		if((PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE && Singleton<PlayData>.Instance.m_bIsTutorial == false)
			|| PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST)
		{
			for (int i=0; i<m_EnemyPartsList.Length; i++)
			{
				m_EnemyPartsList[i].GetComponent<EnemyParts>().RunProcess();
			}
			
			m_EnemyBulletLoad.RunProcess();
			
			SetState(AI_ACTION_STATE.ASSEMBLING);
			
			// Started after ASSEMBLING is set; the first shot comes m_shootTime seconds later
			// unless a READY or DEATH state stops it.
			_ShootActionCoroutine = StartCoroutine(ShootAction(m_shootTime));


			if(PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST)
			{
				if( Singleton<Util>.Instance.DoHaveChance(30) )
				{
					//상대가 30%의 확률로 조립실패. 0.7 ~ 0.9 중간정도.
					float fTime = Singleton<GhostData>.Instance.enemyGhost.timeList[4] * 0.8f;
						
					// For example, a bullet-load time of 5 s gives fTime 4, so the assembly miss
					// appears between 1 and 4 s after the start.
					StartCoroutine( FailAsm( MersenTwister.RandomRange(1f, fTime) ) );
				}	
			}
			
		}
	}
	
	IEnumerator FailAsm(float fTime)
	{

		yield return new WaitForSeconds(fTime);
	
		RunEnemyAction( ENEMY_ACTION.FAILASM, 0);
	}
	
	IEnumerator ShootAction(float fTime)
	{
		yield return new WaitForSeconds(fTime);

		Debug.Log(PlayUI.m_playType);
		
		float fReShootTime = 0;
		
		// Each pass deals the enemy gun's full damage, updates HP, and goes through ShootAction,
		// which sets TARGETING and calls PlayMng's PlayerDeath. The loop ends once the player's HP
		// is 0 or below; otherwise it repeats after a random 3 to 4 s.
		while(true)
		{
			Singleton<PlayerData>.Instance.AddDamage(Singleton<EnemyData>.Instance.m_gun_damage);
			PlayMng.GetInstance().UpdateHP(0.1f);
			
			ShootAction();
			
			if( Singleton<PlayerData>.Instance.m_hp <= 0)
			{
				yield break;
			}
			
			fReShootTime = Random.Range(3f, 4f);
			yield return new WaitForSeconds(fReShootTime);
		}
	}
	
	void ShootAction()
	{
		SetState(AI_ACTION_STATE.TARGETING);
		
		PlayMng.GetInstance().PlayerDeath();
	}
	
	
	public void CancleAllAction()
	{
		// Only active parts are disabled and hidden, so parts that are already hidden are left
		// untouched.
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			if (m_EnemyPartsList[i].gameObject.activeInHierarchy)
			{
				m_EnemyPartsList[i].GetComponent<EnemyParts>().DisableAction();
				
				m_EnemyPartsList[i].gameObject.SetActive(false);
			}
		}
		
		if(m_EnemyBulletLoad.gameObject.activeInHierarchy)
		{
			m_EnemyBulletLoad.DisableAction();
		}
		
		if(null != _ShootActionCoroutine)
		{
			StopCoroutine(_ShootActionCoroutine);
		}
	}
	
	public void HideAllParts()
	{
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			if (m_EnemyPartsList[i].gameObject.activeInHierarchy)
			{				
				m_EnemyPartsList[i].gameObject.SetActive(false);
			}
		}
	}	
	
	public enum ENEMY_ACTION
	{ 		
		PARTSHIDE1 = 0,
		PARTSHIDE2,
		PARTSHIDE3,
		PARTSHIDE4,
		BULLET_LOAD,
		SHOOT,
		WIN,
		LOSE,
		FAILAIM,
		FAILASM,
		DAMAGE,	
		ITEM1_USE	,
		ITEM2_USE	
	};
	
	public void RunEnemyAction(int action, float fHitRate, float time)
	{
		// Enum.Parse on the number's string accepts any integer, so a value outside ENEMY_ACTION
		// gets through, matches no case and does nothing.
		RunEnemyAction( (ENEMY_ACTION)(int)System.Enum.Parse(typeof(ENEMY_ACTION), action.ToString()), fHitRate, time);
	}
	
	
	public void RunEnemyAction(ENEMY_ACTION action, float fHitRate, float time = 0)
	{
		switch(action)
		{
		case ENEMY_ACTION.PARTSHIDE1:
			// PARTSHIDE1 to PARTSHIDE4 run the TRIGGER, SQUEEZE, HANDLE and SLIDE entries of the
			// parts list, indexed by the EnemyParts.PARTS values.
			m_EnemyPartsList[(int)EnemyParts.PARTS.TRIGGER].GetComponent<EnemyParts>().RunProcess();
			break;
		case ENEMY_ACTION.PARTSHIDE2:
			m_EnemyPartsList[(int)EnemyParts.PARTS.SQUEEZE].GetComponent<EnemyParts>().RunProcess();
			break;
		case ENEMY_ACTION.PARTSHIDE3:
			m_EnemyPartsList[(int)EnemyParts.PARTS.HANDLE].GetComponent<EnemyParts>().RunProcess();
			break;			
		case ENEMY_ACTION.PARTSHIDE4:
			m_EnemyPartsList[(int)EnemyParts.PARTS.SLIDE].GetComponent<EnemyParts>().RunProcess();
			break;
		case ENEMY_ACTION.BULLET_LOAD:
			m_EnemyBulletLoad.RunProcess();
			break;

		case ENEMY_ACTION.SHOOT:
			// SHOOT passes the enemy's hit rate and shot time to DecideWin, which sends back WIN
			// or LOSE.
			DecideWin(fHitRate, time);
			break;
		case ENEMY_ACTION.LOSE:
			PlayUI.GetInstance().FireSucess(fHitRate);
			break;
		case ENEMY_ACTION.WIN:
			ShootAction();
			break;
		case ENEMY_ACTION.FAILAIM:
			EnemyCharControl.GetInstance().FailAim(Singleton<PvpData>.Instance.m_gunData.aim_time);
			PlayUI.GetInstance().SetEnemyMissTalk(true);
			break;
		case ENEMY_ACTION.FAILASM:
			PlayUI.GetInstance().SetEnemyAsmMiss(true);
			break;
		case ENEMY_ACTION.DAMAGE:
			//들어간 데미지는 (gun_damage * ( 명중률 * 0.01) )
			//-120*(80*0.01) = -96
			Singleton<PlayerData>.Instance.AddDamage(Mathf.RoundToInt(Singleton<EnemyData>.Instance.m_gun_damage * (fHitRate * 0.01f)));
			
			PlayMng.GetInstance().UpdateHP(0.1f);
			
			break;
		case ENEMY_ACTION.ITEM1_USE:
			PlayMng.GetInstance().UseItem(0);
			break;
		case ENEMY_ACTION.ITEM2_USE:
			PlayMng.GetInstance().UseItem(1);
			break;
		}
	}
	
	public void EnemyShowItemShakeGuideColor()
	{
		for (int i=0; i<m_EnemyPartsList.Length; i++)
		{
			if (m_EnemyPartsList[i].gameObject.activeInHierarchy)
			{				
				m_EnemyPartsList[i].StartShakeGuide();
			}
		}
	}
	
	/// <summary>
	/// While time is paused, a shot timed after the current play time counts as the enemy's win;
	/// earlier shots, and every shot while time runs, are sent as the enemy's loss (ENEMY_ACTION.LOSE).
	/// </summary>
	void DecideWin(float fRate, float enemyTime)
	{
		if(TimeMng.m_bPause)
		{
			
			if (enemyTime > TimeMng.m_playTime)
			{
				//시간 연장했는데 상대가 쏜딜. 내가 진 경우.
				Singleton<DBControllerRefer>.Instance.SendBattleAction((int)EnemyMng.ENEMY_ACTION.WIN, fRate);
			}
			else
			{
				//timeover전에 쏜거라서 무효.
				Singleton<DBControllerRefer>.Instance.SendBattleAction((int)EnemyMng.ENEMY_ACTION.LOSE, fRate);	
			}
		}
		else
		{
			//바로 쏜 경우
			Singleton<DBControllerRefer>.Instance.SendBattleAction((int)EnemyMng.ENEMY_ACTION.LOSE, fRate);
			ShootAction();
		}
    }
}
