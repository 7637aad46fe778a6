using UnityEngine;

/// <summary>
/// 타이틀 화면. DocsPin 로딩 진행을 보여주고, 로딩이 끝나면 화면 터치를 기다린다.
/// 터치(OnTouch, NGUI 화면 버튼의 OnClick 이 이 오브젝트로 보낸다)하면 서버 확인(LoginCheck) →
/// 로그인 준비(LoginProcess) → 로그인(Login) 순서로 간다. 새 유저는 StartTutorial 로 만화(CartoonUI)부터 시작.
/// </summary>
public class Title : MonoBehaviour
{
	public UISprite m_LoadingBar;		// 로딩 진행 (fillAmount)
	public UILabel m_LoadingLabel;		// 로딩 진행 %
	public UILabel m_TouchLabel;		// "터치해서 시작"

	static Title instance;

	// 로딩 단계 최대값. onLoadStart 가 오기 전이면 문서 수 - 1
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

		// 가입할 때 보낼 국가 코드 (안드로이드가 AndroidMng.SetNationalCode 로 답한다)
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
		// 단계 수가 최대값보다 많으면 (문서 16개에 최대 15) 100% 에서 멈춘다
		float rate = (m_scrollMax > 0) ? Mathf.Clamp01((float)m_loadCount / m_scrollMax) : 1f;
		m_LoadingBar.fillAmount = rate;
		m_LoadingLabel.text = string.Format("{0}%", Mathf.RoundToInt(rate * 100f));
	}

	/// <summary>데이터 로딩이 끝나면 터치로 시작할 수 있다.</summary>
	public void EnableTouch()
	{
		m_bTouchEnable = true;
		m_TouchLabel.text = Singleton<StringMng>.Instance.Get(1011);
		m_TouchLabel.gameObject.SetActive(true);
	}

	/// <summary>화면 터치. 로딩 전이나 이미 시작한 뒤의 터치는 무시한다.</summary>
	public void OnTouch()
	{
		if (!m_bTouchEnable)
			return;

		m_bTouchEnable = false;
		m_TouchLabel.gameObject.SetActive(false);
		LoginCheck();
	}

	/// <summary>
	/// 로그인 서버에 점검/버전 확인. 라이브 서버인데 고른 지역(LIVE_SERVER)이 없으면 먼저 서버 선택 창을 띄우고,
	/// 선택 창의 OK 가 저장한 뒤 여기를 다시 부른다.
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
	/// 서버 확인이 끝나면 계정 권한을 본다. 허용돼 있으면 구글 로그인, 아니면 권한 안내 →
	/// AndroidMng.RequestPermissionsResult 가 구글 로그인 또는 기기 id 로그인(Login)으로 잇는다.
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

	/// <summary>게임 서버 로그인 (응답: UserResponseController.ResponseUserLogindb)</summary>
	public void Login()
	{
		GameMng.GetInstance().ShowLoadingIndicator();
		Singleton<DBControllerRefer>.Instance.Login();
	}

	/// <summary>계정이 없고 닉네임도 없는 새 유저: 튜토리얼 상태로 만들고 만화 씬으로.</summary>
	public void StartTutorial()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		Singleton<PlayData>.Instance.ResetTutorial();
		Singleton<PlayData>.Instance.SetTutorial();
		GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.CartoonUI, 0.5f);
	}
}
