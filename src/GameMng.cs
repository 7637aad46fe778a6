/*
 * Keeps one scene-wide manager that owns NGUI popups (message boxes, exit box, loading indicator,
 * web view, record and server-select UI), routes the Escape key and scene changes, and reacts to
 * pause, resume and quit. Most popups are created under the camera found for the "UI" layer the
 * first time they are asked for, then reused through a cached field, so callers only use the Show
 * and Hide methods. The current scene lives in the static m_sceneType: ChangeScene writes it, and
 * the loading indicator and the pause handler read it. On quit it schedules one local
 * notification, picked as the soonest non-zero delay among several resource timers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DocsPin;

public class GameMng : MonoBehaviour
{
	public GameObject prefabExitMsgBox;
	public GameObject prefabMessageBox;
	public GameObject prefabMessageBoxResource;
	public GameObject prefabServerSelectUI;
	public GameObject prefabLoadingIndicator;
	public GameObject prefabRecordUI;
	public GameObject prefabShowURL;

	/// <summary>
	/// Cached popup instances, null until first created; Unity's null comparison also treats a
	/// destroyed object as null, so a destroyed popup is created again on next use.
	/// </summary>
	GameObject m_exitMessageBox = null;
	GameObject m_MessageBox = null;
	GameObject m_MessageBoxResource = null;
	GameObject m_ServerSelectUI = null;
	GameObject m_LoadingIndicator = null;
	GameObject m_RecordUI = null;
	GameObject m_ShowURL = null;
	/// <summary>
	/// Set from elsewhere to request the exit box; Update consumes and clears it on the next frame,
	/// so each request shows the box once.
	/// </summary>
	public static bool		bExitMessage = false;
	/// <summary>
	/// Static, so the value outlives scene loads.
	/// </summary>
	public static SCENE_TYPE m_sceneType = SCENE_TYPE.Title;
	public static bool		bReviewReward = false;

	public static bool bTutorialComplete = false;

	public static GameObject	UpdateCountryFlagGO = null;

	public Purchase.PurchaseType m_purchaseType;
	public DBController.ServerType serverType;

	public string version;
	/// <summary>
	/// Lets StartGame move to the main UI once; ChangeMainSceneFlag sets it again to allow another
	/// move.
	/// </summary>
	private bool m_bGoMainUI = true;

	public static bool bResolution34 = false;
	/// <summary>
	/// Becomes true the first time ChangeScene enters MainUI; OnApplicationQuit uses it to choose
	/// between the full notification schedule and the inactivity one.
	/// </summary>
	private bool bNotificationEnable = false;

	public enum SCENE_TYPE {
		Title = 0,
		MainUI,
		Battle,
		ResultUI,
		VsUI,
		CartoonUI,
		WaitingRoom,
		PVP_ResultUI,
		GhostMake_ResultUI,
		TimeAttack_Result,
		Result_Campaign,
		WaitingRoomFriend,
		Follow_ResultUI,
		MiniGame_Result,
	};

	private static GameMng instance = null;
	/// <summary>
	/// Searches the scene with FindObjectOfType only when nothing is cached or the cached instance
	/// was destroyed; if no GameMng is active it logs an error and returns null.
	/// </summary>
	public static GameMng GetInstance()
	{
		if (!instance)
		{
			instance = (GameMng)FindObjectOfType(typeof(GameMng));
			if (!instance)
			{
				Debug.LogError ("There needs to be one active GameMng script on a GameObject in your scene.");
			}
		}
		return instance;
	}

	void Awake()
	{
		// Width over height: 768x1024 gives 0.75, which is at least 0.74 and so sets
		// bResolution34, while 1080x1920 gives about 0.56 and does not.
		float fRatio = ((float)Screen.width) / Screen.height;
		if (fRatio >= 0.74f )
		{
			bResolution34 = true;
		}

		Application.targetFrameRate = 60;

		MersenTwister.Init();
        NotificationMng.GetInstance().Init();
	}

	void Update()
	{
		// If no UI camera exists the box stays null, the request is still cleared, and nothing is
		// shown.
		if (bExitMessage) {
			if (m_exitMessageBox == null)
				AddExitMessageBox ();
			bExitMessage = false;
			if (m_exitMessageBox)
				m_exitMessageBox.SetActive (true);
		}

		// Escape closes the topmost thing first: an open web view, then a visible exit box
		// (answered as No), and only otherwise passes the back action to UiBase.
		if( Input.GetKeyUp(KeyCode.Escape) )
		{
			if (m_ShowURL != null && m_ShowURL.GetComponent<WebView>().isOpenedWebview)
			{
				m_ShowURL.GetComponent<WebView>().OnClose();
			}
			else if (m_exitMessageBox != null && m_exitMessageBox.activeSelf )
			{
				m_exitMessageBox.GetComponent<MessageBoxExit>().OnNo();
			}
			else
			{
				UiBase.OnBackButton();
			}
		}
	}

	public void ChangeMainSceneFlag() { m_bGoMainUI = true;}

	/// <summary>
	/// Resets the session flags, drops the server connection, destroys the objects named DocsPin
	/// and Manager and clears the prefab cache before loading Title.
	/// </summary>
	public void ReStart()
	{
		MainUI.bShowOnce = false;
		bReviewReward = false;
		PlayData.Instance.m_curUI = MainUI.UITYPE.HOME;
		DBController.GetInstance().Disconnect();
		GameObject docPin = GameObject.Find("DocsPin");
		Destroy(docPin);
		docPin = GameObject.Find("Manager");
		Destroy(docPin);

		PrefabCacheMng.ClearCache();

		Application.LoadLevel("Title");
	}

	public void GameExit()
	{
		Application.Quit();
	}

	// 비활동 지연 알림
	void SendInactivityNotification()
	{
		// Schedules one notification 2 * 24 * 3600 = 172800 seconds (two days) ahead, passing
		// string 1143 twice and 1139 once.
		NotificationMng.GetInstance().RegisterNotification(StringMng.Instance.Get(1143), StringMng.Instance.Get(1139), StringMng.Instance.Get(1143), 2 * 24 * 3600);
	}

	void SendNotificationNormal()
	{
		// Candidate delays in seconds, keyed by string id; Add throws on a duplicate key, and each
		// key here is added at most once.
		Dictionary<int, long> list = new Dictionary<int, long>();

		// 액션포인트 픽업 알림
		if (ResouceDB.Instance.m_actionPointCur != ResouceDB.Instance.m_ActionPointMax)
		{
			// Refill time is missing points times the per-point time: max 5, current 2 and 300
			// seconds per point give 3 * 300 = 900. The long cast makes the product 64-bit.
			long sec = (ResouceDB.Instance.m_ActionPointMax - ResouceDB.Instance.m_actionPointCur) *
				(long)ConstData.Instance.TIME_ActionPoint;
			list.Add(1140, sec);
		}

		// 미니게임 초기화 알림
		if( ResouceDB.Instance.m_miniGameCount == 0 )
		{
			long sec = (long)MiniGameTimer.GetInstance().m_ReaminTime;
			list.Add(1141, sec);
		}

		// 고스트 리셋 알림
		long ghostTimer = (long)GhostTimer.GetInstance().GetTime();
		// A zero timer adds nothing.
		if (ghostTimer != 0)
			list.Add(1142, ghostTimer);

		// 비활동지연 = 마지막에 넣어서 sort 해결
		list.Add(1143, 2 * 24 * 3600);

		// 가장 빠른 시간 선택
		List<KeyValuePair<int, long>> sortedList = new List<KeyValuePair<int, long>>(list);
		// Ascending by delay: {1140: 900, 1142: 3600, 1143: 172800} puts 1140 first. The two-day
		// entry is always present, so the list is never empty.
		sortedList.Sort((KeyValuePair<int,long> first, KeyValuePair<int,long> next)=>{
			return first.Value.CompareTo(next.Value);
		});

		// Registers the first non-zero delay and stops, so exactly one notification is scheduled;
		// a zero from the mini-game timer is passed over.
		for (int i = 0; i < sortedList.Count; ++i) {
			if (sortedList[i].Value == 0)
				continue;

			NotificationMng.GetInstance().RegisterNotification(StringMng.Instance.Get(sortedList[i].Key), StringMng.Instance.Get(1139),
				StringMng.Instance.Get(sortedList[i].Key), sortedList[i].Value);
			break;
		}
	}


	/// <summary>
	/// The full schedule runs only after a MainUI visit and when the "Push" preference is 1 or
	/// absent; any other Push value, or never having reached MainUI, leaves only the two-day
	/// reminder.
	/// </summary>
	void OnApplicationQuit()
	{
		DBController.GetInstance().Disconnect();

		// 로컬 노티피케이션
		if (bNotificationEnable) {
			if (PlayerPrefs.HasKey("Push")) {
				if (PlayerPrefs.GetInt("Push") == 1) {
					SendNotificationNormal ();
				} else {
					SendInactivityNotification ();
				}
			} else {
				SendNotificationNormal ();
			}
		} else {
			SendInactivityNotification ();
		}
	}

	/// <summary>
	/// obj and func name the callback handed to the message box; with no UI camera the box cannot
	/// be created and the call does nothing.
	/// </summary>
	public void ShowMessageBoxYesNo(string str, GameObject obj, string func)
	{
		if (m_MessageBox == null)
			AddMessageBox();
		if (m_MessageBox)
			m_MessageBox.GetComponent<MessageBox>().ShowMessageBoxYESNO(str, obj, func);
	}

	public void ShowMessageBoxResourceOK(string str, MessageBoxResource.TYPE type, int nValue, GameObject obj = null, string func = "")
	{
		if (m_MessageBoxResource == null)
			AddMessageBoxResource();
		m_MessageBoxResource.GetComponent<MessageBoxResource>().ShowMessageBox(str, type, nValue, obj, func); 
	}

	public void ShowMessageBoxResourceYesNo(string str, MessageBoxResource.TYPE type, int nValue, GameObject obj, 
		string func, GameObject objNo = null, string funcNo = "")
	{
		if (m_MessageBoxResource == null)
			AddMessageBoxResource();
		m_MessageBoxResource.GetComponent<MessageBoxResource>().ShowMessageBoxYESNO(str, type, nValue, obj, func, objNo, funcNo); 
	}


	public void ShowMessageBoxOK(string str)
	{
		if (m_MessageBox == null)
			AddMessageBox();
		if (m_MessageBox) {
			m_MessageBox.GetComponent<MessageBox> ().ShowMessageBox (str);
		}
	}

	/// <summary>
	/// False until a box has been created; afterwards reports whether it is active.
	/// </summary>
	public bool IsShowMessageBox()
	{
		if (m_MessageBox == null)
			return false;
		return m_MessageBox.gameObject.activeSelf;
	}

	public void CloseMessageBoxOK()
	{
		if (m_MessageBox) {
			m_MessageBox.SetActive (false);
		}
	}
	public void ShowMessageBoxOK(string str, GameObject go, string method)
	{
		if (m_MessageBox == null)
			AddMessageBox();
		if (m_MessageBox) {
			// Hides the loading indicator first so it is not left over the message box.
			HideLoadingIndicator();
			m_MessageBox.GetComponent<MessageBox>().ShowMessageBox(str, go, method);
		}
	}

	public void ShowServerSelectUI()
	{
		// The first call only creates the UI; later calls show the existing instance.
		if (m_ServerSelectUI == null)
			AddServerSelectUI();
		else
			m_ServerSelectUI.GetComponent<ServerSelectUI>().ShowServerSelectUI();
	}

	public void ShowRecordUI()
	{
		if (m_RecordUI == null)
		{
            UICamera mainUI = UICamera.FindCameraForLayer(LayerMask.NameToLayer("UI"));
            m_RecordUI = NGUITools.AddChild(mainUI.gameObject, prefabRecordUI);
		}
		m_RecordUI.GetComponent<RecordUI>().ShowMessageBox();
	}

	public void ShowURL(string strURL, bool bDate)
	{
		// In verify mode on Android the URL goes to the system browser; otherwise it opens in the
		// cached web view.
		if (UserResponseController.Instance.bVerifyMode && Application.platform == RuntimePlatform.Android) {
			Application.OpenURL (strURL);
		} else {
			// With bDate set, a stored NOTICE_SHOW entry for this URL equal to today's key
			// suppresses the page for the rest of the day.
			if (PlayerPrefs.HasKey ("NOTICE_SHOW" + strURL) && bDate) {
				System.DateTime date = System.DateTime.Now;
				// Year and day of year joined by an underscore, so the key changes once per local
				// day.
				string today = string.Format ("{0}_{1}", date.Year, date.DayOfYear);
				string _TODAY2 = PlayerPrefs.GetString ("NOTICE_SHOW" + strURL);

				if (_TODAY2.Equals (today))
					return;
			}

			if (m_ShowURL == null) {
				UICamera mainUI = UICamera.FindCameraForLayer (LayerMask.NameToLayer ("UI"));
				m_ShowURL = NGUITools.AddChild (mainUI.gameObject, prefabShowURL);
			}
			m_ShowURL.GetComponent<WebView> ().ShowWebView (strURL, bDate);
		}
	}

    public void ChangeScene(SCENE_TYPE type, float fadeTime = 0.5f)
    {
		// Entering MainUI enables the full notification schedule and applies the gun id from
		// ResouceDB to PlayerData.
		if (type == SCENE_TYPE.MainUI) {
			bNotificationEnable = true;
			PlayerData.Instance.SetGunData (ResouceDB.Instance.m_gunID);
		}
		m_sceneType = type;
        // The enum's name, such as "MainUI", is passed to Fading as the scene string.
        Fading.GetInstance().EndScene(""+m_sceneType, fadeTime);
		PrefabCacheMng.ClearCache();
    }

	void AddServerSelectUI()
	{
        UICamera mainUI = UICamera.FindCameraForLayer(LayerMask.NameToLayer("UI"));
        m_ServerSelectUI = NGUITools.AddChild(mainUI.gameObject, prefabServerSelectUI);
	}

	void AddMessageBoxResource()
	{
		UICamera mainUI = UICamera.FindCameraForLayer (LayerMask.NameToLayer ("UI"));
		m_MessageBoxResource = NGUITools.AddChild (mainUI.gameObject, prefabMessageBoxResource);
		// Created inactive so nothing appears until a Show call.
		m_MessageBoxResource.SetActive (false);
	}

	void AddMessageBox()
	{
		UICamera mainUI = UICamera.FindCameraForLayer (LayerMask.NameToLayer ("UI"));
		if (mainUI != null) {
			m_MessageBox = NGUITools.AddChild (mainUI.gameObject, prefabMessageBox);
			m_MessageBox.SetActive (false);
		}
	}

	void AddExitMessageBox()
	{
		UICamera mainUI = UICamera.FindCameraForLayer (LayerMask.NameToLayer ("UI"));
		if (mainUI != null) {
			m_exitMessageBox = NGUITools.AddChild (mainUI.gameObject, prefabExitMsgBox);
			m_exitMessageBox.SetActive (false);
		}
	}

	public GameMng.SCENE_TYPE GetSceneType()
	{
		return m_sceneType;
	}

	public void GoMainUI()
	{
        ChangeScene(GameMng.SCENE_TYPE.MainUI, 0.5f);
	}

	public void GoMainAndDisconnect()
	{
		DBController.GetInstance ().Disconnect ();
		GoMainUI ();
	}

	public void StartGame()
	{
		if (m_bGoMainUI) {
			GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.MainUI, 0.5f);
			m_bGoMainUI = false;
		}
	}

	public void ShowUpdateMessageBox()
	{
        GetInstance().HideLoadingIndicator();
        // GoUpdateUrl on this object is passed by name as the callback; it opens the update link
        // and then quits.
        ShowMessageBoxOK(StringMng.Instance.Get(1018), gameObject, "GoUpdateUrl");
	}

	void GoUpdateUrl()
	{
		Util.Instance.GoUpdata();
		GameExit();
	}

	public void ShowLoadingIndicator()
	{
		// The indicator is never shown in either waiting room.
		if( m_sceneType == GameMng.SCENE_TYPE.WaitingRoom || m_sceneType == GameMng.SCENE_TYPE.WaitingRoomFriend )
		{
			return;
		}

		// A freshly added prefab is shown as created; later calls only reactivate it.
		if (m_LoadingIndicator == null) {
			UICamera mainUI = UICamera.FindCameraForLayer(LayerMask.NameToLayer("UI"));
			m_LoadingIndicator = NGUITools.AddChild(mainUI.gameObject, prefabLoadingIndicator);
		} else {
			m_LoadingIndicator.SetActive(true);
		}
	}

	public void HideLoadingIndicator()
	{
		if (m_LoadingIndicator != null) {
			m_LoadingIndicator.SetActive(false);
		}
	}

	public string GetSeverName()
	{
		// Only the live server can be overridden by the LIVE_SERVER preference; every other type
		// returns its enum name.
		if (this.serverType == DBController.ServerType.LiveSever) {
			if (PlayerPrefs.HasKey ("LIVE_SERVER")) {
				return PlayerPrefs.GetString ("LIVE_SERVER");
			} else {
				return serverType.ToString();
			}
		} else {
			return serverType.ToString();
		}
	}

	public void GoReview()
	{
		UserRequestController.GetInstance().ReviewCheck();
		Util.Instance.GoUpdata();
	}

	public bool IsShowReview()
	{
		return false;
	}

	public void ShowGunLevelUpUI(int nGunID)
	{
        UICamera mainUI = UICamera.FindCameraForLayer(LayerMask.NameToLayer("UI"));
		GameObject go = PrefabCacheMng.Instantiate("Prefab/UI/GunUpgradeUI", "GunUpgradeUI");
		// Reparenting changes local scale, so the prefab's scale is saved and restored, then the
		// popup is centred under the UI camera.
		Vector3 v = go.transform.localScale;
		go.transform.parent = mainUI.transform;
		go.transform.localScale = v;
		go.transform.localPosition = Vector3.zero;
		go.GetComponent<GunUpgradeUI>().Show(nGunID);
	}

	public void ShowCharLevelUpUI(int nCharID)
	{
        UICamera mainUI = UICamera.FindCameraForLayer(LayerMask.NameToLayer("UI"));
		GameObject go = PrefabCacheMng.Instantiate("Prefab/UI/CharUpgradeUI", "CharUpgradeUI");
		Vector3 v = go.transform.localScale;
		go.transform.parent = mainUI.transform;
		go.transform.localScale = v;
		go.transform.localPosition = Vector3.zero;
		go.GetComponent<CharUpgradeUI>().Show(nCharID);
	}

	private Coroutine reviewChk = null;
	public void StartReviewChk()
	{
		// Only one 600-second timer runs at a time; ReviewTime clears reviewChk when it ends,
		// allowing a new start.
		if (reviewChk == null) {
			reviewChk = StartCoroutine (ReviewTime ());
		}
	}
	IEnumerator ReviewTime()
	{
		yield return new WaitForSeconds(600);
		reviewChk = null;
	}

    public void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            // In Battle, the local modes close the message box and pause through PlayUI, then
            // return. Otherwise PVE only pauses TimeMng, and FOLLOW, GHOST and PVP disconnect from
            // the server.
            if (GetInstance().GetSceneType() == SCENE_TYPE.Battle ||
                GetInstance().GetSceneType() == SCENE_TYPE.VsUI)
            {
                if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.TIMEATTACK ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI)
                {
                    if ( GetInstance().GetSceneType() == SCENE_TYPE.Battle )
                    {
                        GetInstance().CloseMessageBoxOK();
                        PlayUI.GetInstance().PauseGame();
                        return;
                    }
                }

                if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE)
                {
                    TimeMng.SetPause();
                }
                else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP)
                {
                    DBController.GetInstance().Disconnect();
                }
            }
        }
        else
        {
            // TimeMng resumes unless a local mode is in Battle, where the game was paused through
            // PlayUI instead.
            if (!((PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.TIMEATTACK ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI) &&
                GetInstance().GetSceneType() == SCENE_TYPE.Battle))
            {
                TimeMng.SeResume();
            }

            // The online modes were disconnected on pause, so a message box opens whose callback
            // is Co_PanelCheck on the PVP controller or, for FOLLOW, GoMainAndDisconnect here;
            // from VsUI, GHOST and PVP first stop the VS screen.
            if (GetInstance().GetSceneType() == SCENE_TYPE.Battle ||
                GetInstance().GetSceneType() == SCENE_TYPE.VsUI)
            {
                if (PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP)
                {
                    if (GetInstance().GetSceneType() == SCENE_TYPE.VsUI)
                    {
                        UpdateFlag.Instance.StopVsUI(true);
                    }

                    GetInstance().ShowMessageBoxOK(StringMng.Instance.Get(1111), PVPRequestController.GetInstance().gameObject, "Co_PanelCheck");
                }
                else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
                {
                    GetInstance().ShowMessageBoxOK(StringMng.Instance.Get(1111), gameObject, "GoMainAndDisconnect");
                }
            }
        }
    }

}
