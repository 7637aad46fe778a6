using UnityEngine;

/// <summary>
/// Shares the friend invitation text. The Android activity's shareText opens the share window.
/// </summary>
public class ShareApp : Singleton<ShareApp>
{
	const string STORE_URL = "https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER";

	public void shareText()
	{
		string text = string.Format("{0} : {1}", Singleton<ResouceDB>.Instance.m_userID, STORE_URL);

		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call("shareText", text);
	}
}
