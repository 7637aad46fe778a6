using UnityEngine;

/// <summary>
/// The title screen. Shows the DocsPin loading progress and, once loading is done, waits for a screen touch.
/// A touch (OnTouch, which the NGUI screen button's OnClick sends to this object) goes through the server check (LoginCheck) ->
/// login setup (LoginProcess) -> login (Login). A new user starts from the cartoon (CartoonUI) through StartTutorial.
/// </summary>
public class Title : MonoBehaviour
{
	public UISprite m_LoadingBar;		// Loading progress (fillAmount)
	public UILabel m_LoadingLabel;		// Loading progress %
	public UILabel m_TouchLabel;		// "Touch to start"

	static Title instance;

	// Highest loading step. Before onLoadStart comes, the number of documents - 1
	int m_scrollMax = (int)DocLoadMng.DATAFILES.Max - 1;
	int m_loadCount = 0;
	bool m_bTouchEnable = false;

	public static Title GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(Title)) as Title;
			if (!instance)
				Debug.LogError("There needs to be one active Title script on a GameObject in your scene.");
		}
		return instance;
	}

	void Start()
	{
		m_TouchLabel.gameObject.SetActive(false);
		UpdateLoading();

		// The country code to send on sign-up (Android answers through AndroidMng.SetNationalCode)
		Singleton<PlayData>.Instance.GetNationalCode();
	}

	public void SetScrollMax(int max)
	{
		m_scrollMax = max;
		m_loadCount = 0;
		UpdateLoading();
	}

	public void LoadingAdd()
	{
		m_loadCount++;
		UpdateLoading();
	}

	void UpdateLoading()
	{
		// With more steps than the maximum (16 documents for a maximum of 15), it stops at 100%
		float rate = (m_scrollMax > 0) ? Mathf.Clamp01((float)m_loadCount / m_scrollMax) : 1f;
		m_LoadingBar.fillAmount = rate;
		m_LoadingLabel.text = string.Format("{0}%", Mathf.RoundToInt(rate * 100f));
	}

	/// <summary>Once data loading is done, a touch can start.</summary>
	public void EnableTouch()
	{
		m_bTouchEnable = true;
		m_TouchLabel.text = Singleton<StringMng>.Instance.Get(1011);
		m_TouchLabel.gameObject.SetActive(true);
	}

	/// <summary>Screen touch. A touch before loading ends or after starting is ignored.</summary>
	public void OnTouch()
	{
		if (!m_bTouchEnable)
			return;

		m_bTouchEnable = false;
		m_TouchLabel.gameObject.SetActive(false);
		LoginCheck();
	}

	/// <summary>
	/// Maintenance/version check with the login server. On a live server with no region chosen (LIVE_SERVER), the server choice window comes first,
	/// and its OK saves the choice and calls this again.
	/// </summary>
	public void LoginCheck()
	{
		if (GameMng.GetInstance().serverType == DBController.ServerType.LiveSever && !PlayerPrefs.HasKey("LIVE_SERVER"))
		{
			GameMng.GetInstance().ShowServerSelectUI();
			return;
		}

		GameMng.GetInstance().ShowLoadingIndicator();
		UserRequestController.GetInstance().LoginCheck(GameMng.GetInstance().version);
	}

	/// <summary>
	/// Once the server check is done, looks at the account permission. If allowed, Google login; otherwise the permission notice, then
	/// AndroidMng.RequestPermissionsResult goes on to Google login or device id login (Login).
	/// </summary>
	public void LoginProcess()
	{
		if ("GRANTED".Equals(AndroidMng.GetInstance().bGetAccount_Permisson))
		{
			GooglePlayMng.GetInstance().Login();
		}
		else
		{
			AndroidMng.GetInstance().GuidePermissionMessage();
		}
	}

	/// <summary>Game server login (reply: UserResponseController.ResponseUserLogindb)</summary>
	public void Login()
	{
		GameMng.GetInstance().ShowLoadingIndicator();
		Singleton<DBControllerRefer>.Instance.Login();
	}

	/// <summary>A new user with no account and no nickname: sets the tutorial state and goes to the cartoon scene.</summary>
	public void StartTutorial()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		Singleton<PlayData>.Instance.ResetTutorial();
		Singleton<PlayData>.Instance.SetTutorial();
		GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.CartoonUI, 0.5f);
	}
}
