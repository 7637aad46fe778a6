using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;

public class GooglePlayMng : MonoBehaviour {
	static GooglePlayMng	instance;

    public string m_token = string.Empty;
    public bool m_isInit = false;
    public bool m_isInitPlatform = false;

    public string m_googleID { get; private set; }

    public void SetGuid(string guid)
    {
        m_googleID = guid;
    }

    Dictionary<string, IAchievement>  gameCenterAchieveList = new Dictionary<string, IAchievement>();

    public static GooglePlayMng GetInstance()
	{
		if (!instance)
		{
			instance = (GooglePlayMng)FindObjectOfType(typeof(GooglePlayMng));
			if (!instance)
			{
				Debug.LogError ("There needs to be one active GoogleMng script on a GameObject in your scene.");
			}
		}
		return instance;
	}

    public void Init()
    {
        if (m_isInit == true)
            return;
        m_isInit = true;

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);
    }

    public void Login()
    {
        if (m_isInitPlatform == false)
        {
            PlayGamesPlatform.Activate();
            m_isInitPlatform = true;
        }

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                StartCoroutine(GetIdToken());
                Debug.Log("Login = success, " + m_googleID);
                CheckAuthCancle();
            }
            else
            {
                Debug.Log("Login = fail");
                CheckAuthenticate();
            }
        }
        );
    }

    void CheckAuthenticate()
    {
        StartCoroutine(Co_CheckAuthenticate());
    }

    IEnumerator Co_CheckAuthenticate()
    {
        yield return new WaitForSeconds(3f);

        if (Social.localUser.authenticated)
        {
            StartCoroutine(GetIdToken());
            Debug.Log("Login = success, " + m_googleID);
        }
        else
        {
            Login();
        }
    }

    IEnumerator GetIdToken()
    {
        while (string.IsNullOrEmpty(PlayGamesPlatform.Instance.GetAccessToken()))
            yield return null;

        if (Social.localUser.id.Equals("1000"))
        {
            m_googleID = SystemInfo.deviceUniqueIdentifier;
        }
        else
        {
            m_googleID = Social.localUser.id;
        }

        m_token = PlayGamesPlatform.Instance.GetAccessToken();

        Debug.Log("Local user's idToken received");

        Title.GetInstance().Login();
    }

    void AutoLogin()
    {
        IosMng.GetInstance().SetVenderID();
#if UNITY_ANDROID
        Title.GetInstance().Login();
#endif
    }

    public void ReLogin()
    {
        Debug.Log("!!!!!!!!!!!!!!!!ReLogin!!!!!!!!!!!!!!!!!!!!!!");
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                StartCoroutine(GetLocalUerID());
            }
            else
            {
                CallGameCenter();
                // A failed sign-in is asked again after 3 seconds, as in Login, not at once.
                Invoke("ReLogin", 3f);
            }
        });
    }

    IEnumerator GetLocalUerID()
    {
        while (string.IsNullOrEmpty(Social.localUser.id))
            yield return null;

        if (Social.localUser.id.Equals("1000"))
        {
            m_googleID = SystemInfo.deviceUniqueIdentifier;
        }
        else
        {
            m_googleID = Social.localUser.id;
        }

        Title.GetInstance().Login();

        Debug.Log("Login = success, " + m_googleID);
    }

    void CallGameCenter()
    {
        Application.OpenURL("gamecenter:APP_ID_PLACEHOLDER");
    }

    void CheckAuthCancle()
    {
        if (IsInvoking("CheckAuth"))
            CancelInvoke("CheckAuth");
    }

    void CheckAuth()
    {
        if (Social.localUser.authenticated)
        {
            Title.GetInstance().Login();

            Debug.Log("Login = success, " + m_googleID);
            CheckAuthCancle();
        }
    }

    public void ShowAchieve()
    {
        if (m_isInitPlatform == false)
        {
            PlayGamesPlatform.Activate();
            m_isInitPlatform = true;
        }

        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            if (Singleton<UserResponseController>.Instance.bVerifyMode && Application.platform == RuntimePlatform.Android)
            {
                CallGameCenter();
                GameCenterCall();
            }
            else
            {
                GameCenterCall();
            }
        }
    }

    void GameCenterCall()
    {
        Debug.LogError("!!!!!!!!!!!!!!!!!!!!!!!!!!");

        if (m_isInitPlatform == false)
        {
            PlayGamesPlatform.Activate();
            m_isInitPlatform = true;
        }

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Social.ShowAchievementsUI();
            }
        });
    }


    public void SetAchievement(string id)
    {
        
        StartCoroutine(Achievement(id));
    }

    IEnumerator Achievement(string id)
    {
        yield return new WaitForSeconds(1f);


        PlayGamesPlatform.Instance.ReportProgress(id, 100.0f,
        (bool success) =>
        {
            if (success)
            {
                // if the operation succeeded.
                Debug.Log("SetAchieve = success");

            }
            else
            {
                // if it fails
                Debug.Log("SetAchieve = fail");
            }
        });
    }

}
