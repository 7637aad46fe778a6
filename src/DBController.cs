/*
 * Client-side network gateway for a Unity game built on the ProudNet library. A single NetClient
 * connects first to a login server and then to a game server, and carries remote calls over
 * server-to-client, client-to-server and client-to-client proxies and stubs. Start binds server
 * and peer replies to methods on singleton response controllers, then hooks connection events and
 * attaches the stubs and proxies, and Update pumps the client each frame so those callbacks run.
 * Most requests go out through coroutines that start ServerJoinCheck, poll the shared
 * IsConnectWaiting flag at each frame end, and send one call once it clears. dbconnect instead
 * records a QUERY_TYPE, so OnJoinServerComplete sends the matching first request when the join
 * finishes.
 */
using UnityEngine;
using System;
using System.Collections;
using Nettention.Proud;

/// <summary>
/// Query control class by client
/// </summary>
public class DBController : MonoBehaviour
{
    /// <summary>
    /// dbconnect stores this value in m_queryCheck, and OnJoinServerComplete switches on it to pick
    /// the first request after a join. Only LOGIN, BASE_DATA, USER_REGISTER, BATTLE_LOBBY and
    /// FOLLOW have cases there. GOST_REGISTER_START, GOST_REGISTER and DB_CONNECT match no case, so
    /// a join made under them sends nothing by itself. DB_CONNECT is what ServerJoinCheck uses,
    /// which leaves the request to the coroutine waiting on it.
    /// </summary>
    public enum QUERY_TYPE
    {
        LOGIN,                    // Duplicate login check
        BASE_DATA,                // User inventory information
        BATTLE_LOBBY,             // online waiting room 
        GOST_REGISTER_START,      // Ghost match start
        GOST_REGISTER,            // Ghost match result 
        USER_REGISTER,            // Sign up
        FOLLOW,                   // Follow View
        DB_CONNECT = 999          // DB server connection
    }
    
    /// <summary>
    /// connect_setting casts this to int to index serverLoginPort and serverLoginIP: SolvaLin_PC is
    /// 0 and DevSever is 1, matching the two entries. LiveSever (2) never indexes those arrays,
    /// because connect_setting sends it to the live-server lookups instead.
    /// </summary>
    public enum ServerType
    {
        SolvaLin_PC,          // Moving the project to another pc
        DevSever,           // Developer server
        LiveSever,           // Live server
    }


    /// <summary>
    /// Cast to int, this indexes liveServerLoginPort and liveServerLoginIP. Its member name is
    /// stored as a string in PlayerPrefs under "LIVE_SERVER" and parsed back by GetLiveServerType.
    /// </summary>
    public enum LIVE_SERVER // 라이브 서버 차수
    {
        Global,           // 글로벌 (국내)
        AmericaNorth,       // 미국 북부
        AmericaSouth,       // 미국 남부
        Europe,           // 유럽
    }

    // DB Connect
    private ushort[]  serverLoginPort = { 33336, 33337 };
    /// <summary>
    /// Paired with serverLoginPort by index, so entry i of both arrays forms one login endpoint
    /// chosen by ServerType. The two arrays must keep the same length and order.
    /// </summary>
    private string[] serverLoginIP = { "203.0.113.10", "203.0.113.10" };

    /// <summary>
    /// Live login endpoints, indexed by LIVE_SERVER. Each array holds one entry, so only Global (0)
    /// has an endpoint; the other regions hit the length guards in GetLiveServerLoginIP and
    /// GetLiveServerLoginPort.
    /// </summary>
    private ushort[] liveServerLoginPort = { 33336 };
    private string[] liveServerLoginIP = { "203.0.113.20" };
    // 그 후 게임 서버
    public static ushort gameServerPort;
    /// <summary>
    /// connect_setting uses these for every connect made while bLoginCheck is true, so they must
    /// hold the game server endpoint before that connect. No code in this class assigns them.
    /// </summary>
    public static string gameServerIP;
    /// <summary>
    /// Chooses the target in connect_setting. When false, the next connect goes to the login
    /// server, and that same call sets it true. Every later connect then goes to gameServerIP and
    /// gameServerPort until ResetLoginCheckFlag clears it.
    /// </summary>
    bool bLoginCheck = false;                           // 로그인 체크

    /// <summary>
    /// 프라우드넷 및 프로토 콜버
    /// </summary>
    [HideInInspector] public bool IsConnected = false;      // 연결되어있는지 체크
    /// <summary>
    /// Starts true, and each connect_setting sets it true again. It is cleared by
    /// OnJoinServerComplete on any join result, by a failed Connect in ServerJoinCheck, or by the
    /// ten-second timeout there. Every request coroutine below shares this one flag and sends as
    /// soon as it reads false.
    /// </summary>
    [HideInInspector] public bool IsConnectWaiting = true;  // 연결대기변수(연결될때까지 대기)
    /// <summary>
    /// One client for the component's whole life. Every connect reuses it with a freshly built
    /// param, and Update must keep calling FrameMove on it so that replies and events are
    /// processed.
    /// </summary>
    NetClient netClient = new NetClient();// 네트워크 클라이언트 
    /// <summary>
    /// connect_setting rebuilds this from scratch on each call, so no setting from an earlier
    /// connect carries over.
    /// </summary>
    NetConnectionParam param;	          // 네트워크 연결 정보 변수
    


    /// <summary>
    /// Copied into each param's protocolVersion. ProudNet checks it against the server's protocol
    /// version when joining, so client and server must be built with the same value.
    /// </summary>
    System.Guid Version = new System.Guid("{0xf54d35fd,0xb316,0x4eab,{0xb9,0xd4,0xf9,0x75,0xfe,0x92,0xf,0xe3}}");  // 버저닝

    /// <summary>
    /// Stub Proxy(접속자의 주체)
    /// </summary>
    // Client -> Server
    SyncNetworkC2S.Proxy m_c2sProxy = new SyncNetworkC2S.Proxy();

    // Server -> Client
    SyncNetworkS2C.Proxy m_s2cProxy = new SyncNetworkS2C.Proxy();

    // Client -> Client
    SyncNetworkC2C.Proxy m_c2cProxy = new SyncNetworkC2C.Proxy();

    // Client -> Server
    SyncNetworkC2S.Stub m_c2sStub = new SyncNetworkC2S.Stub();

    // Server -> Client
    SyncNetworkS2C.Stub m_s2cStub = new SyncNetworkS2C.Stub();

    // Client -> Client   
    SyncNetworkC2C.Stub m_c2cStub = new SyncNetworkC2C.Stub();
    
    /// <summary>
    /// dbconnect writes this before connecting and OnJoinServerComplete reads it when the join
    /// ends. A second dbconnect or ServerJoinCheck started in between overwrites it, and the last
    /// value written decides the request.
    /// </summary>
    QUERY_TYPE m_queryCheck;                            // Database Query 타입               

    /// <summary>
    /// Target of the peer-to-peer sends in SendMyData and p2pBattle. It is set only when a member
    /// other than this client joins the P2P group, so peer calls made before any such join use its
    /// initial value.
    /// </summary>
    HostID m_hostID;                             // 호스트 ID
    /// <summary>
    /// Holds the group from the most recent P2P join event. FollowBattleReady, RevengeSend and
    /// p2pLoading pass it to the server to identify the group.
    /// </summary>
    HostID m_groupID;                            // 그룹 ID 
    
    /// <summary>
    /// Set true when another member leaves the P2P group, and cleared again on the next join by
    /// another member.
    /// </summary>
    [HideInInspector] public bool m_isEnemyDisconnect = false;          // Pvp Enemy disconnect

    /// <summary>
    /// Parses the region name saved under "LIVE_SERVER". PlayerPrefs.GetString returns an empty
    /// string for a missing key, and Enum.Parse throws on an empty or unknown name, so the key must
    /// hold a LIVE_SERVER member name before a live connect.
    /// </summary>
    private LIVE_SERVER GetLiveServerType() { return (LIVE_SERVER)Enum.Parse(typeof(LIVE_SERVER), PlayerPrefs.GetString("LIVE_SERVER"));}

    /// <summary>
    /// Guards the index against the array length. With one entry, Global (0) returns that entry,
    /// while AmericaNorth (1) gives 1 &gt;= 1 and returns string.Empty.
    /// </summary>
    private string GetLiveServerLoginIP() { var type = GetLiveServerType();
        if ((int)type >= liveServerLoginIP.Length) return string.Empty;
        return liveServerLoginIP[(int)type]; }
    /// <summary>
    /// Same guard as the IP lookup: a region past the end of the array yields port 0.
    /// </summary>
    private ushort GetLiveServerLoginPort() { var type = GetLiveServerType();
        if ((int)type >= liveServerLoginPort.Length) return 0;
        return liveServerLoginPort[(int)type]; }

    // 데이터 베이스의 인스턴스를 갖는 static 멤버 변수
    static DBController instance;
    // 데이터 베이스의 인스턴스를 요청하는 메소드
    public static DBController GetInstance ()
    {
        // 인스턴스가 없다면 다시 인스턴스를 찾는다.
        if(!instance)
        {
            // Unity's overloaded bool test treats a destroyed component as false, so a stale
            // cached reference triggers a fresh search. FindObjectOfType searches only active
            // objects.
            instance = FindObjectOfType(typeof(DBController)) as DBController;
            // 그래도 없다면 에러처리
            if (!instance)
            {
                // When no active DBController exists, the error is logged and null is returned, so
                // callers of GetInstance receive null rather than an exception.
                Debug.LogError ("There needs to be one active Title script on a GameObject in your scene.");
            }
        }
        return instance;
    }

    /// <summary>
    ///  데이터 베이스 초기화 과정 : Stub 초기화 -> 네트워크 이벤트 초기화
    /// </summary>
    /// <returns></returns>
    IEnumerator Start()
    {
        // Stub delegates are filled first, then connect_init hooks the client events and attaches
        // stubs and proxies. This puts every handler in place before the first join started after
        // Start.
        register_callback();
        connect_init();
        yield return new WaitForSeconds(0.01f);
    }

    /// <summary>
    /// database로 부터 얻어오는 객체 인스턴스 초기화
    /// </summary>
    private void register_callback()
    {
        // R2M stub initialization
        m_s2cStub.ResponseUserLogin = new SyncNetworkS2C.Stub.ResponseUserLoginDelegate (Singleton<UserResponseController>.Instance.ResponseUserLogindb);
        // Each assignment points a generated stub slot at a method on a singleton controller. The
        // Singleton<...>.Instance objects are looked up once, here, so replies go to the
        // controller instances that exist when Start runs.
        m_s2cStub.ResponseUserData = new SyncNetworkS2C.Stub.ResponseUserDataDelegate(Singleton<UserResponseController>.Instance.ResponseUserDatadb);
        m_s2cStub.ResponseEquip = new SyncNetworkS2C.Stub.ResponseEquipDelegate(Singleton<UserResponseController>.Instance.ResponseEquip);
        m_s2cStub.ResponseGiftList = new SyncNetworkS2C.Stub.ResponseGiftListDelegate(Singleton<UserResponseController>.Instance.ResponseGiftList);
        m_s2cStub.ResponseGiftSend = new SyncNetworkS2C.Stub.ResponseGiftSendDelegate(Singleton<UserResponseController>.Instance.ResponseGiftSend);
        m_s2cStub.ResponseQuestSend = new SyncNetworkS2C.Stub.ResponseQuestSendDelegate(Singleton<UserResponseController>.Instance.ResponseQuestSend);
        m_s2cStub.ResponseStatSend = new SyncNetworkS2C.Stub.ResponseStatSendDelegate(Singleton<UserResponseController>.Instance.ResponseStatSend);
        m_s2cStub.ResponseStatReset = new SyncNetworkS2C.Stub.ResponseStatResetDelegate(Singleton<UserResponseController>.Instance.ResponseStatReset);
        m_s2cStub.ResponseShopSend = new SyncNetworkS2C.Stub.ResponseShopSendDelegate(Singleton<UserResponseController>.Instance.ResponseShopSend);
        m_s2cStub.ResponseResigterUserData = new SyncNetworkS2C.Stub.ResponseResigterUserDataDelegate(Singleton<UserResponseController>.Instance.ResponseResigterUserDatadb);
        m_s2cStub.ResponseInappBillingVerify = new SyncNetworkS2C.Stub.ResponseInappBillingVerifyDelegate(Singleton<UserResponseController>.Instance.ResponseInappBillingVerify);
        m_s2cStub.ResponseCouponSend = new SyncNetworkS2C.Stub.ResponseCouponSendDelegate(Singleton<UserResponseController>.Instance.ResponseCouponSend);
        m_s2cStub.ResponseGoogleReviewCheck = new SyncNetworkS2C.Stub.ResponseGoogleReviewCheckDelegate(Singleton<UserResponseController>.Instance.ResponseGoogleReviewCheck);
        m_s2cStub.ResponseCrossShockReward = new SyncNetworkS2C.Stub.ResponseCrossShockRewardDelegate(Singleton<UserResponseController>.Instance.ResponseCrossShockReward);
        m_s2cStub.ResponseOfferWallReward = new SyncNetworkS2C.Stub.ResponseOfferWallRewardDelegate(Singleton<UserResponseController>.Instance.ResponseOfferWallReward);
        m_s2cStub.ResponseNaverInappBillingVerify = new SyncNetworkS2C.Stub.ResponseNaverInappBillingVerifyDelegate(Singleton<UserResponseController>.Instance.ResponseNaverInappBillingVerify);
        m_s2cStub.ResponseCountryChange = new SyncNetworkS2C.Stub.ResponseCountryChangeDelegate(Singleton<UserResponseController>.Instance.ResponseCountryChange);
        m_s2cStub.ResponseTstoreInappBillingVerify = new SyncNetworkS2C.Stub.ResponseTstoreInappBillingVerifyDelegate(Singleton<UserResponseController>.Instance.ResponseTstoreInappBillingVerify);
        m_s2cStub.ResponseLoginCheck = new SyncNetworkS2C.Stub.ResponseLoginCheckDelegate(Singleton<UserResponseController>.Instance.ResponseLoginCheck);
        m_s2cStub.ResponseSeasonOffCheck = new SyncNetworkS2C.Stub.ResponseSeasonOffCheckDelegate(Singleton<UserResponseController>.Instance.ResponseSeasonOffCheck);
        m_s2cStub.ResponseGunLevel = new SyncNetworkS2C.Stub.ResponseGunLevelDelegate(Singleton<UserResponseController>.Instance.ResponseGunLevel);
        m_s2cStub.ResponseAdMoneySend = new SyncNetworkS2C.Stub.ResponseAdMoneySendDelegate(Singleton<UserResponseController>.Instance.ResponseAdMoneySend);
        m_s2cStub.ResponseWeekRewardSend = new SyncNetworkS2C.Stub.ResponseWeekRewardSendDelegate(Singleton<UserResponseController>.Instance.ResponseWeekRewardSend);
        m_s2cStub.ResponseIosInappBillingVerify = new SyncNetworkS2C.Stub.ResponseIosInappBillingVerifyDelegate(Singleton<UserResponseController>.Instance.ResponseIosInappBillingVerify);
        m_s2cStub.ResponseOrderTime = new SyncNetworkS2C.Stub.ResponseOrderTimeDelegate(Singleton<UserResponseController>.Instance.ResponseOrderTime);

        // P2P stub initialization
        m_c2cStub.P2PRequestGunCheck = new SyncNetworkC2C.Stub.P2PRequestGunCheckDelegate(Singleton<PVPResponseController>.Instance.ResponseGunCheck);
        // These two slots sit on the client-to-client stub and match the two peer calls this class
        // makes, P2PRequestLoadingStat in SendMyData and P2PRequestGunCheck in p2pBattle. The
        // remaining PVP entries are server replies on the S2C stub.
        m_c2cStub.P2PRequestLoadingStat = new SyncNetworkC2C.Stub.P2PRequestLoadingStatDelegate(Singleton<PVPResponseController>.Instance.ResponseLoadingStat);
        m_s2cStub.ResponseBattleStart = new SyncNetworkS2C.Stub.ResponseBattleStartDelegate(Singleton<PVPResponseController>.Instance.ResponseBattleStart);
        m_s2cStub.ResponseBattleResult = new SyncNetworkS2C.Stub.ResponseBattleResultDelegate(Singleton<PVPResponseController>.Instance.ResponseBattleResult);
        m_s2cStub.ResponseBattleRobby = new SyncNetworkS2C.Stub.ResponseBattleRobbyDelegate(Singleton<PVPResponseController>.Instance.ResponseBattlLobby);
        m_s2cStub.ResponseBattleGostRegister = new SyncNetworkS2C.Stub.ResponseBattleGostRegisterDelegate(Singleton<PVPResponseController>.Instance.ResponseGostRegister);
        m_s2cStub.ResponseGostRegisterStart = new SyncNetworkS2C.Stub.ResponseGostRegisterStartDelegate(Singleton<PVPResponseController>.Instance.ResponseGostRegisterStart);
        m_s2cStub.ResponseGostBattle = new SyncNetworkS2C.Stub.ResponseGostBattleDelegate(Singleton<PVPResponseController>.Instance.ResponseGostBattle);
        m_s2cStub.ResponseTimeAttackStart = new SyncNetworkS2C.Stub.ResponseTimeAttackStartDelegate(Singleton<PVPResponseController>.Instance.ResponseTimAttackStart);
        m_s2cStub.ResponseTimeAttackResult = new SyncNetworkS2C.Stub.ResponseTimeAttackResultDelegate(Singleton<PVPResponseController>.Instance.ResponseTimAttackResult);
        m_s2cStub.ResponseRevengeSend = new SyncNetworkS2C.Stub.ResponseRevengeSendDelegate(Singleton<PVPResponseController>.Instance.ResponseRevengeSend);
        m_s2cStub.ResponsePanelCheck = new SyncNetworkS2C.Stub.ResponsePanelCheckDelegate(Singleton<PVPResponseController>.Instance.ResponsePanelCheck);

        // Cam Paign
        m_s2cStub.ResponseCamPaignStart = new SyncNetworkS2C.Stub.ResponseCamPaignStartDelegate(Singleton<CamPaignResponseController>.Instance.ResponseCamPaignStart);
        // Campaign, follow, mini-game, ad, rank and character-level replies follow the same
        // pattern. They are split across CamPaignResponseController, FollowResponseController,
        // MiniGameResponseController and UserResponseController.
        m_s2cStub.ResponseCamPaignResult = new SyncNetworkS2C.Stub.ResponseCamPaignResultDelegate(Singleton<CamPaignResponseController>.Instance.ResponseCamPaignResult);
        // Follow
        m_s2cStub.ResponseFollowSend = new SyncNetworkS2C.Stub.ResponseFollowSendDelegate(Singleton<FollowResponseController>.Instance.ResponseFollowSend);
        m_s2cStub.ResponseFollow = new SyncNetworkS2C.Stub.ResponseFollowDelegate(Singleton<FollowResponseController>.Instance.ResponseFollow);
        m_s2cStub.ResponseFollowDelete = new SyncNetworkS2C.Stub.ResponseFollowDeleteDelegate(Singleton<FollowResponseController>.Instance.ResponseFollowDelete);
        m_s2cStub.ResponseFollowBattleReady = new SyncNetworkS2C.Stub.ResponseFollowBattleReadyDelegate(Singleton<FollowResponseController>.Instance.ResponseFollowBattleReady);
        m_s2cStub.ResponseFollowBattleLobby = new SyncNetworkS2C.Stub.ResponseFollowBattleLobbyDelegate(Singleton<FollowResponseController>.Instance.ResponseFollowBattleLobby);
        m_s2cStub.ResponseFollowBattleResult = new SyncNetworkS2C.Stub.ResponseFollowBattleResultDelegate(Singleton<FollowResponseController>.Instance.ResponseFollowBattleResult);

        // MiniGame
        m_s2cStub.ResponseMiniGameStart = new SyncNetworkS2C.Stub.ResponseMiniGameStartDelegate(Singleton<MiniGameResponseController>.Instance.ResponseMiniGameStart);
        m_s2cStub.ResponseMiniGameResult = new SyncNetworkS2C.Stub.ResponseMiniGameResultDelegate(Singleton<MiniGameResponseController>.Instance.ResponseMiniGameResult);
        m_s2cStub.ResponseMiniGameAD = new SyncNetworkS2C.Stub.ResponseMiniGameADDelegate(Singleton<MiniGameResponseController>.Instance.ResponseMiniGameAD);

        // ADPanel
        m_s2cStub.ResponseAdSend = new SyncNetworkS2C.Stub.ResponseAdSendDelegate(Singleton<UserResponseController>.Instance.ResponseAdSend);

        // RankList
        m_s2cStub.ResponseRankList = new SyncNetworkS2C.Stub.ResponseRankListDelegate(Singleton<UserResponseController>.Instance.ResponseRankList);

        // CharacterLevelUp
        m_s2cStub.ResponseCharacterLevel = new SyncNetworkS2C.Stub.ResponseCharacterLevelDelegate(Singleton<UserResponseController>.Instance.ResponseCharacterLevel);
    }
    
    /// <summary>
    /// Pumps the network client once per frame. ProudNet delivers received calls and connection
    /// events from FrameMove, so every handler and stub target here runs on Unity's main thread
    /// inside Update. Nothing is processed while the component is disabled.
    /// </summary>
    void Update()
    {
        // 네트워크 라이브러리 : 계속 갱신 프로세스 진행
        netClient.FrameMove();
    }

    /// <summary>
    /// Disconnects no matter what state the client is in when the component is destroyed.
    /// Disconnect, by contrast, acts only while IsConnected is true.
    /// </summary>
    void OnDestroy()
    {
        netClient.Disconnect();
    }

    /// <summary>
    /// 우리가 게임 서버로 파일을 보내기 위해서 설정한 Param (어떤 식으로 파일을 보낼지, 버저닝 정보들)
    /// </summary>
    public void connect_setting()
    {
        // Resetting both flags first makes the polling coroutines wait for this new join instead
        // of acting on the result of an earlier one.
        IsConnectWaiting = true;
        IsConnected = false;
        
        // A new object on every call, so enableAutoConnectionRecovery and the endpoint are set
        // again on each connect.
        param = new NetConnectionParam();
        param.protocolVersion = new Nettention.Proud.Guid();
        // Fills ProudNet's own Guid type from the System.Guid in Version.
        param.protocolVersion.Set(Version);

        // DB Server Setting(Login Server)
        if (bLoginCheck == false)
        {
            // Live builds use the region-indexed lookups. An unset or unknown stored region makes
            // GetLiveServerType throw, and a region without an entry gives an empty IP and port 0.
            if (GameMng.GetInstance().serverType == ServerType.LiveSever)
            {
                param.serverPort = GetLiveServerLoginPort();
                param.serverIP = GetLiveServerLoginIP();
            }
            else
            {
                // ServerType used as an index: DevSever (1) selects the second entry of each
                // array.
                param.serverPort = serverLoginPort[(int)GameMng.GetInstance().serverType];
                param.serverIP = serverLoginIP[(int)GameMng.GetInstance().serverType];
            }
            // Because this flips here, only the first connect_setting after startup, or after
            // ResetLoginCheckFlag, targets the login server.
            bLoginCheck = true;
        }
        else // Game Server Setting
        {
            // Any later call, including every ServerJoinCheck after the first connect, targets the
            // static game server endpoint.
            param.serverPort = gameServerPort;
            param.serverIP = gameServerIP;
        }
      
        // Lets ProudNet try to restore a dropped connection on its own.
        param.enableAutoConnectionRecovery = true;
    }

    /// <summary>
    /// Game에 들어와서 로그아웃 했을시 다시 로그인서버에 연결할 수 있는 플래그 ( 현재 로그인 시퀀스)
    /// </summary>
    public void ResetLoginCheckFlag()
    {
        // After this, the next dbconnect or ServerJoinCheck connects to the login server again
        // instead of the game server.
        bLoginCheck = false;
    }
    
    /// <summary>
    /// 렉환경 이벤트 초기화 ( 프라우드넷 라이브러리에 이벤트를 넘김) 즉 서버 -> 클라이언트로 정보를 넘김 
    /// </summary>
    private void connect_init()
    {
        // Event handlers, stubs and proxies are attached once, from Start, and no code in this
        // class detaches them, so they serve every later Connect on the same netClient.
        netClient.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(OnJoinServerComplete);
        // Join and leave events come for members of the P2P group. Both handlers compare the
        // member with the local host ID so that they act only on the other player.
        netClient.P2PMemberJoinHandler = new NetClient.P2PMemberJoinDelegate(OnP2PMemberJoinComplete);                  // 이벤트 받음
        netClient.P2PMemberLeaveHandler = new NetClient.P2PMemberLeaveDelegate(OnP2PMemberLeaveComplete);              // 이벤트 받음
        netClient.LeaveServerHandler = new NetClient.LeaveServerDelegate(OnLeaveServer);
        netClient.ErrorHandler = new NetClient.ErrorInfoDelegate(OnError);
        netClient.WarningHandler = new NetClient.ErrorInfoDelegate(OnWarning);
        netClient.InformationHandler = new NetClient.ErrorInfoDelegate(OnInformation);
        netClient.ExceptionHandler = new NetClient.ExceptionDelegate(OnException);    

        // Server -> Client
        netClient.AttachProxy(m_s2cProxy);
        // Client -> Server
        netClient.AttachProxy(m_c2sProxy);
        // P2P
        netClient.AttachProxy(m_c2cProxy);
        
        // Client -> Server
        netClient.AttachStub(m_c2sStub);
        // Server -> Client
        netClient.AttachStub(m_s2cStub);
        // Client -> Client
        netClient.AttachStub(m_c2cStub);      
    }

    /// <summary>
    /// 1. 로그인 쿼리
    /// 2. 베이스 유저 데이터 넘김
    /// 3. 배틀 로비
    /// 4. 고스트 레지스터
    /// 5. 유저 회원 가입
    /// </summary>
    /// <param name="query_type"></param>
    public void dbconnect(QUERY_TYPE query_type)
    {
        // The indicator is shown before connecting. It is hidden on the failure and timeout paths
        // of ServerJoinCheck and by Disconnect, but not in this method.
        GameMng.GetInstance().ShowLoadingIndicator();   
        
        // Stored before connect_setting and Connect, so OnJoinServerComplete sees this query when
        // the asynchronous join finishes.
        m_queryCheck = query_type;
        // Builds param and resets IsConnected and IsConnectWaiting for every query type, including
        // the types that do not connect here.
        connect_setting();
        
        // Each of the five checked types starts an asynchronous join with the same param, and the
        // request itself goes out later from OnJoinServerComplete. GOST_REGISTER_START,
        // GOST_REGISTER and DB_CONNECT pass every check without connecting, which leaves the
        // Connect call to the caller, as ServerJoinCheck does.
        if (query_type == QUERY_TYPE.LOGIN)
        {
            netClient.Connect(param);
        }

        if (query_type == QUERY_TYPE.BASE_DATA)
        {
            netClient.Connect(param);
        }

        if (query_type == QUERY_TYPE.BATTLE_LOBBY)
        {
            netClient.Connect(param);
        }

        if (query_type == QUERY_TYPE.USER_REGISTER)
        {
            netClient.Connect(param);
        }

        if (query_type == QUERY_TYPE.FOLLOW)
        {
            netClient.Connect(param);
        }


    }

    // 2) P2P
    // Pvp Mode, 방에 입장했을 때 상대편 User 정보 읽어줌
    public void OnP2PMemberJoinComplete(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField)
    {
        // The group ID is recorded on every join event, including the event for the local host
        // itself.
        m_groupID = groupHostID;
        // Skips the event when the joining member is this client, so m_hostID ends up naming the
        // other player.
        if (netClient.GetLocalHostID() != memberHostID)
        {   
            m_hostID = memberHostID;
            // The profile is sent through SendMyData after a delay, not here.
            StartCoroutine(SendMyData());

            // A new opponent clears the flag left by an earlier leave.
            m_isEnemyDisconnect = false;
        }
    }

    /// <summary>
    /// Waits half a second, then sends this player's profile to m_hostID over the peer proxy with
    /// reliable delivery. m_hostID is read after the wait, so a newer join during that half second
    /// redirects the send.
    /// </summary>
    public IEnumerator SendMyData()
    {
        yield return new WaitForSeconds(0.5f);
      
        // Gun and character levels are looked up in the tables, using the IDs equipped at the
        // moment of sending.
        m_c2cProxy.P2PRequestLoadingStat(m_hostID, RmiContext.ReliableSend,
                                    Singleton<ResouceDB>.Instance.m_userID,
                                    Singleton<ResouceDB>.Instance.m_totalWins,
                                    Singleton<ResouceDB>.Instance.m_loseCount,
                                    Singleton<ResouceDB>.Instance.m_rankPoint,
                                    Singleton<ResouceDB>.Instance.m_rank,
                                    Singleton<ResouceDB>.Instance.m_charID,
                                    Singleton<ResouceDB>.Instance.m_gunID,
                                    Singleton<ResouceDB>.Instance.selectIcon,
                                    Singleton<PlayData>.Instance.nationalCode,
                                    Singleton<GunTable>.Instance.GetGunLevel(Singleton<ResouceDB>.Instance.m_gunID),
                                    Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<ResouceDB>.Instance.m_charID));
    }
    
    /// <summary>
    /// Only the departure of another member sets the flag; a leave event for the local host is
    /// ignored.
    /// </summary>
    public void OnP2PMemberLeaveComplete(HostID memberHostID, HostID groupHostID, int memberCount)
    {
        if (netClient.GetLocalHostID() != memberHostID)
        {
            m_isEnemyDisconnect = true;
        }
    }


    /// <summary>
    /// 서버에 연결할 때
    /// </summary>
    /// <param name="info"></param>
    /// <param name="replyFromServer"></param>
    public void OnJoinServerComplete(ErrorInfo info, ByteArray replyFromServer)
    {
        // Cleared for success and failure alike, which releases any coroutine polling
        // IsConnectWaiting in both cases.
        IsConnectWaiting = false;

        if (info.errorType == ErrorType.Ok)
        {
            // This is the only place IsConnected becomes true; OnLeaveServer and connect_setting
            // set it false again. Disconnect uses it as its gate.
            IsConnected = true;

            // No case matches DB_CONNECT, GOST_REGISTER_START or GOST_REGISTER. After a join
            // started by ServerJoinCheck nothing is sent here, and the waiting coroutine sends its
            // own call.
            switch (m_queryCheck)
            {
                // 1. 로그인
                case QUERY_TYPE.LOGIN:
                    // Sends the account ID, the token, a literal 0 and the inverse of IsFreeApp,
                    // using the encrypted reliable context.
                    m_c2sProxy.RequestUserLogin(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, GooglePlayMng.GetInstance().m_token,0,!Singleton<Util>.Instance.IsFreeApp());                
                    break;
                // 2. 유저 정보
                case QUERY_TYPE.BASE_DATA:
                    // The paid flag is the inverse of IsFreeApp, as in the login and register
                    // calls.
                    m_c2sProxy.RequestUserData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, !Singleton<Util>.Instance.IsFreeApp());
                    break;
                // 유저 회원 가입
                case QUERY_TYPE.USER_REGISTER:
                    m_c2sProxy.RequestUserRegister(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, Singleton<PlayData>.Instance.GetUserNickName(), Singleton<PlayData>.Instance.nationalCode, !Singleton<Util>.Instance.IsFreeApp());
                    break;
                // 배틀 로비
                case QUERY_TYPE.BATTLE_LOBBY:
                    // Asks for the lobby and starts the scene change in the same step, without
                    // waiting for the server's reply.
                    m_c2sProxy.RequestBattleLobby(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                    GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.WaitingRoom, 0.5f);
                    break;
                // Follow
                case QUERY_TYPE.FOLLOW:
                    m_c2sProxy.ReqeustFollow(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                    break;
            }    
        }
        else
        {
            // On a failed join, shows an OK box and passes GameMng's GameObject and "ReStart" to
            // ShowMessageBoxOK. IsConnected stays false.
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
    }
    
    /// <summary>
    /// 해당 게임 서버로 부터 나왔을 시
    /// </summary>
    /// <param name="info"></param>
    public void OnLeaveServer(ErrorInfo info)
    {
        // Marks the client disconnected, so a later Disconnect call skips netClient.Disconnect.
        IsConnected = false;
        print("[m_client] leave server : " + info.ToString());

    }
    
    public void OnError(ErrorInfo info)
    {
    }

    public void OnWarning(ErrorInfo info)
    {
    }

    public void OnInformation(ErrorInfo info)
    {  
    }

    public void OnException(HostID remoteID, Exception e)
    {
    }


    /// <summary>
    /// Starts a join and waits up to ten seconds for it. dbconnect(DB_CONNECT) shows the indicator,
    /// records DB_CONNECT and builds param without connecting, and Connect below then joins
    /// whichever server connect_setting chose. Everything up to the first yield runs inside the
    /// caller's StartCoroutine. As a result IsConnectWaiting is already true, or already false
    /// after a failed Connect, when the caller's polling loop first checks it.
    /// </summary>
    private IEnumerator ServerJoinCheck()
    {
        dbconnect(QUERY_TYPE.DB_CONNECT);

        // Process 대기 시간
        float m_WaitTime = 0.01f;

        // A false return means the join did not start, so the flag and indicator are reset here
        // and the waiting caller moves on.
        if (!netClient.Connect(param))
        {
            print("m_client failed to connect to server!!");
            IsConnectWaiting = false;
            GameMng.GetInstance().HideLoadingIndicator();
        }
        else
        {
            // Connect Time Check
            long time = DateTime.Now.Ticks;
            // If Connect returns false this loop never runs; the waiting flag is cleared in the
            // failure branch above so the caller stops polling.
            while (IsConnectWaiting)
            {
                // Polls every 0.01 seconds. The loop normally ends when OnJoinServerComplete, run
                // from Update's FrameMove, clears the flag.
                yield return new WaitForSeconds(m_WaitTime);

                // 일정 시간이상 지나면 대기를 중단한다 10초
                long currentTime = DateTime.Now.Ticks;
                // DateTime ticks are 100-nanosecond units, so 100000000 ticks is 10 seconds:
                // started at tick T, the loop gives up at the first poll after T + 100000000. The
                // limit uses wall-clock time, so a change to the system clock shifts it.
                if( currentTime - time > 100000000 )
                {
                    // The pending join is cancelled and the flag cleared, so the waiting request
                    // finds no connection and is dropped, while other coroutines keep running.
                    netClient.Disconnect();
                    IsConnectWaiting = false;
                    GameMng.GetInstance().HideLoadingIndicator();
                    break;
                }
            }
        }    
    }

    /// <summary>
    /// Request pattern shared by the coroutines below. It starts ServerJoinCheck, checks
    /// IsConnectWaiting at each frame end, sends exactly one call once the flag is false, then
    /// stops. Like any C# iterator, it does nothing unless run with StartCoroutine.
    /// </summary>
    public IEnumerator MiniGameAD()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            // WaitForEndOfFrame lets the rest of the frame, including Update's FrameMove, run
            // between checks.
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestMiniGameAD(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; hit_num is forwarded unchanged with the account ID.
    /// </summary>
    public IEnumerator MiniGameResult(int hit_num)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestMiniGameResuelt(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, hit_num);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern, but RequestOrderTime carries no account ID.
    /// </summary>
    public IEnumerator OrderShopUpdate()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestOrderTime(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; the start request carries only the account ID.
    /// </summary>
    public IEnumerator MiniGameStart()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestMiniGameStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }

    /// <summary>
    /// The purchase fields are forwarded as given, and the paid flag is computed from IsFreeApp.
    /// </summary>
    public IEnumerator IosInappBillingVerify(string type, string receipt, string product_id)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestIosInappBillingVerify(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID,type, receipt, product_id, !Singleton<Util>.Instance.IsFreeApp());
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern for the weekly reward request, keyed by m_googleID.
    /// </summary>
    public IEnumerator WeekRewardSend()
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestWeekRewardSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }    

    /// <summary>
    /// Same pattern for the ad money request, keyed by m_googleID.
    /// </summary>
    public IEnumerator AdMoneySend()
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestAdMoneySend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }        
    }

    /// <summary>
    /// gun_id and gun_upgrade are forwarded unchanged; this coroutine does not touch the local gun
    /// table.
    /// </summary>
    public IEnumerator GunLevelUpdate(int gun_id, int gun_upgrade)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustGunLevel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, gun_id, gun_upgrade);
                break;
            }
        }
    }

    /// <summary>
    /// Character counterpart of GunLevelUpdate, forwarding char_id and char_upgrade.
    /// </summary>
    public IEnumerator CharacterLevelUpdate(int char_id , int char_upgrade)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustCharacterLevel(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, char_id, char_upgrade);
                break;
            }
        }
    }

    /// <summary>
    /// Sends only the version string, and uses plain ReliableSend rather than the encrypted context
    /// used by most calls here.
    /// </summary>
    public IEnumerator LoginCheck(string ver)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustLoginCheck(HostID.HostID_Server, RmiContext.ReliableSend, ver);
                break;
            }
        }        
    }

    /// <summary>
    /// Same pattern with no arguments besides the target.
    /// </summary>
    public IEnumerator PvPOffCheck()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestSeasonOffCheck(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
                break;
            }
        }        
    }

    /// <summary>
    /// Sends the account ID and the new country string.
    /// </summary>
    public IEnumerator CountryChange(string country)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestCountryChange(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID,country);
                break;
            }
        }
    }

    /// <summary>
    /// The four purchase strings are forwarded in order with no paid flag, unlike the other
    /// purchase checks.
    /// </summary>
    public IEnumerator TstoreInappBillingVerify(string type, string txid, string product_id,string signdata)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestTstoreInappBillingVerify(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, type, txid, product_id,signdata);
                break;
            }
        }          
    }

    /// <summary>
    /// Same pattern as TstoreInappBillingVerify, forwarding purchase data, product and signature.
    /// </summary>
    public IEnumerator NaverInappBillingVerify(string type, string purchase_data, string product_id, string signiture)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestNaverInappBillingVerify(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, type, purchase_data, product_id, signiture);
                break;
            }
        }        
    }

    /// <summary>
    /// Calls Disconnect on the scene instance first, so an existing connection is dropped before
    /// ServerJoinCheck starts a new join. Disconnect also hides the indicator, which dbconnect then
    /// shows again.
    /// </summary>
    public IEnumerator OfferWallkReward(int count)
    {
        GetInstance().Disconnect();
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustOfferWallReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, count);
                break;
            }
        }    
    }

    /// <summary>
    /// Same drop-then-rejoin start as OfferWallkReward, then sends count with the account ID.
    /// </summary>
    public IEnumerator CrossShockReward(int count)
    {
        GetInstance().Disconnect();
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestCrossShockReward(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, count);
                break;
            }
        }
    }

    /// <summary>
    /// Same drop-then-rejoin start, then a request with only the account ID.
    /// </summary>
    public IEnumerator ReviewCheck()
    {
        GetInstance().Disconnect();
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestGoogleReviewCheck(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }

    /// <summary>
    /// Same drop-then-rejoin start before the bot battle request.
    /// </summary>
    public IEnumerator BotBattle()
    {
        GetInstance().Disconnect();
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestBotBattle(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }

    /// <summary>
    /// coupon_id is sent as given with the account ID.
    /// </summary>
    public IEnumerator CouponSend(string coupon_id)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestCouponSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, coupon_id);
                break;
            }
        }
    }

    /// <summary>
    /// pay_check is taken from the caller instead of being computed from IsFreeApp.
    /// </summary>
    public IEnumerator InappBillingVerify(string type, string purchase_data, string product_id, string signiture, bool pay_check)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {

                m_c2sProxy.RequestInappBillingVerify(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, type, purchase_data, product_id, signiture, pay_check);
                break;
            }
        }
    }

    /// <summary>
    /// toggle is forwarded unchanged to select the list.
    /// </summary>
    public IEnumerator RankList(int toggle)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestRankList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID , toggle);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern for the ad request, keyed by m_googleID.
    /// </summary>
    public IEnumerator ADSend()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestAdSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }
    
    /// <summary>
    /// After sending, changes to the friend waiting room and sets the PvP type to FOLLOW in the
    /// same frame, before any reply arrives.
    /// </summary>
    public IEnumerator FollowBattleLobby(string ut_guid)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustFollowBattleLobby(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, ut_guid);
                GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.WaitingRoomFriend, 0.5f);
                Singleton<PvpData>.Instance.SetPvP(PlayUI.PLAY_TYPE.FOLLOW);
                break;
            }
        }
    }

    /// <summary>
    /// Sends on the current connection with no join step, so the client must already be connected
    /// to the game server. It sends the literal 1 together with m_groupID.
    /// </summary>
    public void FollowBattleReady(int LoadingCheck)
    {
        m_c2sProxy.RequestFollowBattleReady(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                                            1,
                                            m_groupID, GooglePlayMng.GetInstance().m_googleID);
    }

    /// <summary>
    /// Also sends on the current connection without a join step.
    /// </summary>
    public void FollowBattleResult(string ut_guid,int victory)
    {
        m_c2sProxy.RequestFollowBattleResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID, ut_guid, victory);
    }

    /// <summary>
    /// Sends the same ReqeustFollow call as dbconnect(FOLLOW), but through ServerJoinCheck and the
    /// polling loop.
    /// </summary>
    public IEnumerator Follow()
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustFollow(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID);
                break;
            }
        }
    }

    /// <summary>
    /// Identifies the user by ResouceDB.m_guID rather than m_googleID, as do the follow-delete,
    /// shop, stat, quest, gift, equip, campaign, time-attack and ghost requests below.
    /// </summary>
    public IEnumerator FollowSend(string f_guid,bool check)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestFollowSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID,f_guid, check);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern as FollowSend, without the flag.
    /// </summary>
    public IEnumerator FollowDelete(string f_guid)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestFollowDelete(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, f_guid);
                break;
            }
        }
    }

    /// <summary>
    /// Sends on the current connection with m_groupID, so it depends on an earlier P2P join.
    /// </summary>
    public void RevengeSend(int accept_check)
    {
        m_c2sProxy.RequestRevengeSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, GooglePlayMng.GetInstance().m_googleID,accept_check, m_groupID);
    }

    public IEnumerator ShopSend(int shop_id)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if(!IsConnectWaiting)
            {
                m_c2sProxy.RequestShopSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID,shop_id);
                break;
            }
        }
    }

    /// <summary>
    /// The four stat values are forwarded unchanged, in the order given.
    /// </summary>
    public IEnumerator StatSend(int reload_speed,int aim_speed,int aim_size,int parts_speed)
    {
        StartCoroutine(ServerJoinCheck());

        while(true)
        {
            yield return new WaitForEndOfFrame();
            if(!IsConnectWaiting)
            {
                m_c2sProxy.RequestStatSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, reload_speed,aim_speed, aim_size, parts_speed);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; only m_guID is sent.
    /// </summary>
    public IEnumerator StatReset()
    {
        StartCoroutine(ServerJoinCheck());

        while(true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestStatReset(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,Singleton<ResouceDB>.Instance.m_guID);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; quest_id is sent with m_guID.
    /// </summary>
    public IEnumerator QuestSend(int quest_id)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestQuestSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, quest_id);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; only m_guID is sent.
    /// </summary>
    public IEnumerator GiftList()
    {
        StartCoroutine(ServerJoinCheck());

    	while(true)
    	{
    		yield return new WaitForEndOfFrame();
    		if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustGiftList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID);
                break;
            }    		
    	}
    }

    /// <summary>
    /// Same pattern; gift_id and message_id are forwarded unchanged.
    /// </summary>
    public IEnumerator GiftSend(int gift_id, int message_id)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {  
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustGiftSend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, gift_id, message_id);
                break;
            }
        }
    }

    /// <summary>
    /// type and item_id are forwarded unchanged with m_guID.
    /// </summary>
    public IEnumerator Equip(int type, int item_id)
    {
        StartCoroutine(ServerJoinCheck());

        while(true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.ReqeustEquip(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, type, item_id);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern; chapter is sent with m_guID.
    /// </summary>
    public IEnumerator CamPaignStart(int chapter)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestCamPaignStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, chapter);
                break;
            }
        }

    }

    /// <summary>
    /// chapter, chapter_level and victory are forwarded unchanged.
    /// </summary>
    public IEnumerator CamPaignResult(int chapter, int chapter_level, int victory)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestCamPaignResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, chapter, chapter_level, victory);
                break;
            }
        }
    }

    /// <summary>
    /// The four times are forwarded in order.
    /// </summary>
    public IEnumerator TimeAttackResult(float Time1, float Time2, float Time3, float Time4)
    {
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestTimeAttackResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, Time1, Time2, Time3, Time4);
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern, preceded by a console print.
    /// </summary>
    public IEnumerator TimeAttackStart()
    {
        print("TimeAttackStart");
        StartCoroutine(ServerJoinCheck());
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestTimeAttackStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID);
                break;
            }
        }
    }

    /// <summary>
    /// Same drop-then-rejoin start as OfferWallkReward, then sends m_guID.
    /// </summary>
    public IEnumerator GostBattle()
    {
        GetInstance().Disconnect();
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestGostBattle(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID);
                break;
            }
        }
    }

    /// <summary>
    /// again_check is forwarded unchanged.
    /// </summary>
    public IEnumerator GostRegisterStart(int again_check)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestGostRegisterStart(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, again_check);
                break;
            }
        }
    }
    
    /// <summary>
    /// The six times are forwarded in order with m_guID.
    /// </summary>
    public IEnumerator GostRegister(float Time1, float Time2, float Time3, float Time4, float Time5, float Time6)
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                m_c2sProxy.RequestGostRegister(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID, Time1, Time2, Time3, Time4, Time5, Time6);
                break;
            }
        }
    }

    // 상대에게 총 체크 정보 전송
    public void p2pBattle(int GunCheck, float fHitRate, float TimeCheck)
    {
        // Goes straight to the peer in m_hostID, not through the server, so a remote member must
        // have joined first.
        m_c2cProxy.P2PRequestGunCheck(m_hostID, RmiContext.ReliableSend, GunCheck, fHitRate, TimeCheck);
    }

    /// <summary>
    /// Sends at once on the current connection with ReliableSend; PanelCheckWithConnet is the
    /// variant that rejoins first.
    /// </summary>
    public void PanelCheck()
    {
        m_c2sProxy.ReqeustPanelCheck(HostID.HostID_Server, RmiContext.ReliableSend, Singleton<ResouceDB>.Instance.m_guID, Singleton<PvpData>.Instance.m_enemyGuid);
    }

    public IEnumerator PanelCheckWithConnet()
    {
        StartCoroutine(ServerJoinCheck());

        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (!IsConnectWaiting)
            {
                print("PanelCheckWithConnet");
                m_c2sProxy.ReqeustPanelCheck(HostID.HostID_Server, RmiContext.ReliableSend, Singleton<ResouceDB>.Instance.m_guID, Singleton<PvpData>.Instance.m_enemyGuid);
                break;
            }
        }
    }
    
    /// <summary>
    /// Sends on the current connection with no join step.
    /// </summary>
    public void RevengeUsePoint()
    {
        m_c2sProxy.RequestRevengeUsePoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Singleton<ResouceDB>.Instance.m_guID);
    }
    
    /// <summary>
    /// Goes to the server over the client-to-server proxy, carrying the literal 1 and m_groupID
    /// from the last P2P join.
    /// </summary>
    public void p2pLoading(int LoadingCheck)
    {
        m_c2sProxy.RequestBattleReady(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                                            1,
                                            m_groupID, GooglePlayMng.GetInstance().m_googleID);

    }

    /// <summary>
    /// 결과창 정보 보냄
    /// 고스트모드 싱글일때는,  서버와 연결을 끊고 다시 연결해서 데이터를 보낸다.
    /// 나머지는 그냥 데이터를 보냄
    /// </summary>
    /// <param name="nWin"></param>
    /// <param name="Ghost"></param>
    /// <param name="rank_time"></param>
    /// <param name="old_victory"></param>
    /// <param name="revenge"></param>
    /// <returns></returns>
    public IEnumerator RequestBattleResult(int nWin,int Ghost,float rank_time,int old_victory,bool revenge)
    {
        // 고스트 싱글일때 사용
        if(Ghost == 1 || Ghost == 2)
        {
            // For Ghost 1 or 2, the client disconnects directly and rejoins before sending.
            // netClient.Disconnect is called without checking IsConnected.
            netClient.Disconnect();
            StartCoroutine(ServerJoinCheck());

            while (true)
            {
                yield return new WaitForEndOfFrame();
                if (!IsConnectWaiting)
                {
                    m_c2sProxy.RequestBattleResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                                                    Singleton<ResouceDB>.Instance.m_guID, Singleton<PvpData>.Instance.m_enemyGuid,
                                                    nWin,Ghost, rank_time, old_victory, revenge);
                    break;
                }
            }
        }
        else
        {
            // Any other Ghost value sends the same arguments at once on the existing connection.
            m_c2sProxy.RequestBattleResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Singleton<ResouceDB>.Instance.m_guID, Singleton<PvpData>.Instance.m_enemyGuid,
                nWin, Ghost, rank_time, old_victory, revenge);
        }
    }
    
   
    /// <summary>
    /// User DB Data
    /// </summary>
    public void User_Data(string guid,bool pay_check)
    {
        // Sends on the current connection, using the guid and pay_check supplied by the caller.
        m_c2sProxy.RequestUserData(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, guid, pay_check);
    }

    /// <summary>
    /// Wraps GoVs in StartCoroutine so callers need not be coroutines themselves.
    /// </summary>
    public void CoroutineVS()
    {
        StartCoroutine(GoVs());
    }

    /// <summary>
    /// After one second, acts on the scene current at that moment. WaitingRoom starts PvP,
    /// WaitingRoomFriend calls FindAction, PVP_ResultUI changes to VsUI, and any other scene does
    /// nothing.
    /// </summary>
    IEnumerator GoVs()
    {
        yield return new WaitForSeconds(1.0f);
        if (GameMng.m_sceneType == GameMng.SCENE_TYPE.WaitingRoom)
        {
            Singleton<UpdateFlag>.Instance.StartPvp(true);
        }
        if (GameMng.m_sceneType == GameMng.SCENE_TYPE.WaitingRoomFriend)
        {
            WaitingRoomFriend.GetInstance().FindAction();
        }
        else if (GameMng.m_sceneType == GameMng.SCENE_TYPE.PVP_ResultUI)
        {
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
        }
    }

    /// <summary>
    /// Calls netClient.Disconnect only while IsConnected is true, and hides the loading indicator
    /// in every case.
    /// </summary>
    public void Disconnect()
    {
        if(IsConnected)
        {
            netClient.Disconnect();
        }
        

        GameMng.GetInstance().HideLoadingIndicator();
    }



}
