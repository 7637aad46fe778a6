/*
 * Keeps the state of an online or ghost battle: the opponent's profile and loadout, the result
 * returned for the match, ready-sent flags, bot and revenge checks, and the player's best winning
 * time. SetEnemyData fills the opponent fields and resolves gun, parts and character from the
 * tables. SetResult stores the outcome and marks it WIN or LOSE, and ResultSync applies it to
 * ResouceDB. SetReady and SetReadyFollow send a ready signal, while StartPvP and StartPvPFollow
 * switch PlayUI into play and clear the matching flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpData : Singleton<PvpData>
{
	private const int SHOWPARTS_MAX = 4;

	//-------------------------------
	public string m_enemyName;
	private int m_enemyGunID;
	private int m_enemyCharID;
	public int m_enemyPoint;
	public string m_enemyRank;
	private int m_enemyWinCount;
	private int m_enemyLoseCount;
    public string m_enemyIconName;
	private int m_enemyGunLevel;
	private int m_enemyCharLevel;
	public string m_enemyNationalCode		= string.Empty;
	public GunTable.GunData m_gunData;
	public PartsTable.GunData m_partsData;
	public CharacterTable.CharcterData m_charData;

	// 見えるパーツ
	public int[] m_ShowParts = new int[SHOWPARTS_MAX];


	public int m_resultRankPoint;
	public int m_resultWinsCount	= 0;
	public int m_resultWinCount		= 0;
	public int m_resultLoseCount	= 0;
	public string m_resultRank		= string.Empty;
	public int m_resultGold			= 0;
	public string m_enemyGuid { get; private set; }
	public void SetEnemyGuid(string _enemyGuid)
	{
		m_enemyGuid = _enemyGuid;
	}
	public float m_bestTime { get; private set; }											// ベストタイム判定処理
	/// <summary>
	/// Only a win counts. A best time of 0 means none yet, so the first win always stores its time,
	/// and later wins replace it only when faster.
	/// </summary>
	public void SetBestTime()
	{
		if( Singleton<PlayData>.Instance.m_bIsWin == false )	{	return;	}	// 勝ってない時はリタイアとか過去のデータが残らないよ
		PlayUI.bLoseSendBestTime = true;
		if     ( m_bestTime == 0          )			{	m_bestTime  = TimeMng.m_playTime;	}
		else if( m_bestTime > TimeMng.m_playTime  )		{	m_bestTime  = TimeMng.m_playTime;	}
	}

	public bool m_FirstMatch { get; private set; }												// リターンプレイ時の処理
	/// <summary>
	/// Starting a first match resets beforeResult to NONE.
	/// </summary>
	public void FirstMatch(bool bFirst)
	{
		m_FirstMatch = bFirst;
		if (bFirst == true)
		{
			BeforeResult( BeforeResultType.NONE );
		}
	}

	public bool pvpReadySend { get; private set; }								// 準備 デモ送信をすでに済ませていたら送らないフラグ
	private void PvpReadySend(bool bSend)	{	pvpReadySend = bSend;	}
	public bool followReadySend { get; private set; }
	private void FollowReadySend(bool bSend)	{	followReadySend = bSend;	}







	public bool botPlay { get; private set; }
	public void BotPlay(bool bBot)
	{
		botPlay = bBot;
	}

	/// <summary>
	/// Returns 0 for the PVP play type whatever botPlay says, then 2 for bot play and 1 for
	/// anything else.
	/// </summary>
	public int GetPvpType()
	{
		if( PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP )	{	return 0;	}
		if( botPlay )	{	return 2;	}
		return 1;
	}

	//リベンジ用処理
	public bool RevengeMode()
	{
        // A disconnection ends revenge without sending a cancel; having fewer than
        // PVP_ConsumePoint action points sends the cancel.
        if( !DBController.GetInstance().IsConnected || DBController.GetInstance().m_isEnemyDisconnect)    {   return false;   }
		//リベンジ
		if (Singleton<ResouceDB>.Instance.m_actionPointCur >= Singleton<ConstData>.Instance.PVP_ConsumePoint)
		{
			return true;
		}
		else
		{
			PVPRequestController.GetInstance().RevengeSend(false);		//リベンジリクエストのキャンセルを送信
			return false;
		}
	}//-------------------------------

	public void SetPvP(PlayUI.PLAY_TYPE type)
	{
		PlayUI.m_playType = type;
        
	}//-------------------------------

	/// <summary>
	/// With a disconnected opponent or a ghost match, play starts at once without sending ready,
	/// and the play type is set to PVP.
	/// </summary>
	public void SetReady()																	// 準備 立っていたフラグ分の送信を行う
	{
		if( DBController.GetInstance().m_isEnemyDisconnect == true )	{	StartPvP();	return;	}		// 相手が落ちていたらマッチングへ
		if( PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST  	)			{	StartPvP();	return;	}		// ゴーストの場合は相手がいないのでマッチングへ
		Singleton<DBControllerRefer>.Instance.BattleReady();
		PvpReadySend( true );
	}

	public void SetReadyFollow()
	{
		// Mirrors SetReady for follow battles, using FollowRequestController and the follow flag.
		if( DBController.GetInstance().m_isEnemyDisconnect == true )	{	StartPvPFollow();	return;	}		// 相手が落ちていたらマッチングへ
		FollowRequestController.GetInstance().FollowBattleReady();
		FollowReadySend( true );		
	}

	public void StartPvP()
	{
		//------------------------------------------------
		// UIにplaytypeを通知
		SetPvP(PlayUI.PLAY_TYPE.PVP);

		PlayUI.GetInstance().On_Start();

		PvpReadySend( false );																	// 準備 同期済みフラグをクリアする
	}

	public void StartPvPFollow()																// フォロー
	{
		//------------------------------------------------
		// UIにplaytypeを通知
		PlayUI.m_playType = PlayUI.PLAY_TYPE.FOLLOW;

		PlayUI.GetInstance().On_Start();

		FollowReadySend( false );																// 準備 同期済みフラグをクリアする
	}



	public int GetEnemyCharLevel()
	{
		return m_enemyCharLevel;
	}
	
	/// <summary>
	/// The total is the wins plus the losses given to SetEnemyData.
	/// </summary>
	public int GetEnemyPvpCount()
	{
		
		return m_enemyLoseCount + m_enemyWinCount;
	}	
		
	//DB更新
	public void ResultSync(bool bwin)
	{
		// The same m_resultRankPoint is added on a win and subtracted on a loss, so 20 gives +20
		// or -20. The win streak grows or is cleared, and the rank is set either way.
		if(bwin == true)
		{	
			Singleton<ResouceDB>.Instance.AddRankPoint(m_resultRankPoint);
			Singleton<ResouceDB>.Instance.AddGold(m_resultGold);
			Singleton<ResouceDB>.Instance.WinsAdd();
		}
		else
		{
			Singleton<ResouceDB>.Instance.AddRankPoint(-m_resultRankPoint);
			Singleton<ResouceDB>.Instance.WinsClear();
		}
		Singleton<ResouceDB>.Instance.SetRank(Singleton<PvpData>.Instance.m_resultRank);
		
	}
	public void SetEnemyData(string enemyName, string enemyRank, int enemyGunID, int enemyCharID, int enemyPoint,
										int enemyWinCount, int enemyLoseCount, int iconID, string _nationalCode, int gunLevel, int charLevel)
	{		
		m_enemyName = enemyName;
		m_enemyRank = enemyRank;
		m_enemyGunID = enemyGunID;
		m_enemyCharID = enemyCharID;
		m_enemyPoint = enemyPoint;
		m_enemyWinCount = enemyWinCount;
		m_enemyLoseCount = enemyLoseCount;
		// iconID is turned into an icon image name through ShopTable.
		m_enemyIconName = Singleton<ShopTable>.Instance.GetIconImage(iconID);
    	m_enemyNationalCode = _nationalCode;
		m_enemyGunLevel = gunLevel;
		m_enemyCharLevel = charLevel;
	
		// Runs after m_enemyGunID and m_enemyCharID are set, since both lookups read them.
		SetGunData();
		SetCharData();
	}	
	
	private void SetGunData()
	{		
		m_gunData = Singleton<GunTable>.Instance.GetGun(m_enemyGunID);
		m_partsData = Singleton<PartsTable>.Instance.GetGun(m_enemyGunID);
		// 表示するパーツを取得
		foreach( KeyValuePair< int, PartsTable.PartsData > data in m_partsData.m_partsList ) {
			// Each part whose action is not -1 fills the slot named by its action, which must be
			// 0..3. Slots not named keep their earlier values, as the array is not cleared here.
			if( data.Value.action != -1 ) m_ShowParts[ data.Value.action ] = data.Value.parts_no;
		}
	}
	
	private void SetCharData()
	{
		m_charData = Singleton<CharacterTable>.Instance.GetChar(m_enemyCharID);
	}
	
	public void SetResult(int winsCount, int winCount , int loseCount, int rankPoint, string rank, int gold)
	{
		// Copies the server result; beforeResult then records WIN or LOSE from PlayData.m_bIsWin.
		m_resultRank = rank;
		m_resultRankPoint = rankPoint;
		m_resultGold = gold;
		m_resultWinsCount = winsCount;
		m_resultWinCount = winCount;
		m_resultLoseCount = loseCount;
		
		// 同期処理：リザルトが同時に消されないように制御
		if (Singleton<PlayData>.Instance.m_bIsWin == true)
		{
			BeforeResult( BeforeResultType.WIN );
		}
		else
		{
			BeforeResult( BeforeResultType.LOSE );
		}
	}	

	public enum BeforeResultType
	{
		NONE,
		WIN,
		LOSE,
	}
	public BeforeResultType beforeResult { get; private set; }											// リターンプレイ時の処理
	public void BeforeResult(BeforeResultType type){	beforeResult = type;	}

	public int GetEnemyGunLevel(){
		return m_enemyGunLevel;
	}

	public void SetEnemyGunLevel(int gunLevel){
		m_enemyGunLevel = gunLevel;
	}
}
