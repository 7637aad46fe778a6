using UnityEngine;

/// <summary>
/// The notice/community web page window (GameMng.prefabShowURL).
/// This project's WebView is a stand-in: it draws nothing and fetches nothing.
/// It only tracks whether the window is open (Back closes it) and "don't show again today" (PlayerPrefs "NOTICE_SHOW"+url).
/// </summary>
public class WebView : MonoBehaviour
{
	public bool isOpenedWebview = false;

	string m_url = string.Empty;
	bool m_bShowDate = false;

	public void ShowWebView(string url, bool showDate)
	{
		m_url = url;
		m_bShowDate = showDate;
		isOpenedWebview = true;
		gameObject.SetActive(true);
		Debug.Log("WebView (stand-in, not loaded) : " + url);
	}

	/// <summary>"Don't show again today": GameMng.ShowURL does not open this address again on the same day.</summary>
	public void OnNotToday()
	{
		if (m_bShowDate)
		{
			System.DateTime date = System.DateTime.Now;
			PlayerPrefs.SetString("NOTICE_SHOW" + m_url, string.Format("{0}_{1}", date.Year, date.DayOfYear));
			PlayerPrefs.Save();
		}
		OnClose();
	}

	public void OnClose()
	{
		isOpenedWebview = false;
		gameObject.SetActive(false);
	}
}
