/*
 * Bridges the game and the Android activity: Awake fetches the current activity through
 * UnityPlayer and starts a permission check, the methods using curActivity.Call invoke Java
 * methods by name, and the single-string methods take results back and pass them to PlayData,
 * TStoreMng, OfferWallMng, GameMng or the login managers. A permission round goes check, optional
 * guide message, request, then a result handler that re-checks and either starts the offer wall or
 * logs in.
 */
using UnityEngine;

public class AndroidMng : MonoBehaviour {
	static AndroidMng instance;
	/// <summary>
	/// Lazily finds the first active AndroidMng in the scene and caches it; if none exists it logs
	/// an error and returns null.
	/// </summary>
	static public AndroidMng GetInstance()
	{
		if( !instance )
		{
			instance = FindObjectOfType(typeof(AndroidMng)) as AndroidMng;
			
			if (!instance)
				Debug.LogError("There needs to be one active Title script on a AndroidMng in your scene.");
		}
		
		return instance;
	}
	// 자바 라이브러리의 클래스에 대한 정보를 얻기 위한 변수 선언
	private AndroidJavaObject curActivity;

	// 권한 체크
	public string bGetAccount_Permisson;
	public string bReadPhone_Permisson;

	void Awake()
	{
		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		curActivity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");

		// 권한 체크 : 비동기로 작동
		GetPermissionCheck();
	}

	// 자바에서 불러올 이벤트들을 정의.
	public void CallVibrate(string milsec) 
	{
		// Does nothing when no activity was obtained.
		if (curActivity != null)
		{
			curActivity.Call("Vibrate",milsec);
		}
	}
	// 국가번호 가져오기
	public void GetNationalCode()
	{
		if (curActivity != null)
		{
			curActivity.Call("GetNationalCode");
		}
	}
	public void SetNationalCode(string nationalCode)
	{
		PlayData.GetInstance().NationalCode(nationalCode);
	}

	public void TStoreFirstRecipet(string recipet)
	{
		TStoreMng.GetInstance().ProcessReciptFirst(recipet);
	}
	public void TStoreSecondRecipet(string recipet)
	{
		TStoreMng.GetInstance().ProcessReciptSecond(recipet);
	}
	public void TStoreError(string error)
	{
		GameMng.GetInstance().HideLoadingIndicator();
	}

	// 권한을 체크한다
	void GetPermissionCheck()
	{
		// Also run after each request result, so the Java side reports the updated permission
		// state again.
		curActivity.Call("checkPermission");
	}
	public void SetPermissionCheck(string result)
	{
		OfferWallMng.GetInstance().SetPermission(result);
	}

	public void Set_ReadPhone_Permission(string result)
	{
		Debug.LogFormat("Set_ReadPhone_Permission. result = {0}", result);
		bReadPhone_Permisson = result;
	}
	public void Set_GetAccount_Permission(string result)
	{
		Debug.LogFormat("Set_GetAccount_Permission. result = {0}", result);
		bGetAccount_Permisson = result;
	}

	public void GuidePermissionMessage()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		// Passes this GameObject and the method name RequestPermission so the box can target that
		// method here.
		GameMng.GetInstance().ShowMessageBoxOK(StringMng.GetInstance().Get(1144), this.gameObject, "RequestPermission");
	}

	public void GuideReadPhonePermissionMessage()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		// Only Korean systems see the explanation box first; other languages request immediately.
		if( Application.systemLanguage == SystemLanguage.Korean )
		{
			GameMng.GetInstance().ShowMessageBoxOK(StringMng.GetInstance().Get(1145), this.gameObject, "RequestPermissionReadPhoneState");	
		}
		else
		{
			RequestPermissionReadPhoneState();
		}		
	}

	public void RequestPermission()
	{
		Util.CustomLog("RequestPermission");
		curActivity.Call("requestPermission");
	}
	public void RequestPermissionReadPhoneState()
	{
		Util.CustomLog("requestPermissionPhoneState");
		curActivity.Call("requestPermissionPhoneState");
	}
	public void RequestPermissionsPhoneStateResult(string result)
	{
		Debug.LogFormat("RequestPermissionsPhoneStateResult. result = {0}", result);
		GetPermissionCheck();
		// Only the exact string "0" enables the offer wall; any other result just re-checks.
		if( result.Equals("0") )
		{
			OfferWallMng.GetInstance().SetPermission("true");
			OfferWallMng.GetInstance().Init();
			OfferWallMng.GetInstance().showAd();
		}
	}
	public void RequestPermissionsResult(string result)
	{
		GameMng.GetInstance().ShowLoadingIndicator();
		Debug.LogFormat("RequestPermissionsResult. result = {0}", result);
		GetPermissionCheck();
		// Exact, case-sensitive match on "true" chooses the Google Play login; any other string
		// sets the vendor ID and uses the Title login.
		if( result.Equals("true") )
		{
			GooglePlayMng.GetInstance().Login();
		}
		else
		{
			IosMng.GetInstance().SetVenderID();	
			Title.GetInstance().Login();
		}
	}
}
