using UnityEngine;

/// <summary>
/// 공지/커뮤니티 웹 페이지 창 (GameMng.prefabShowURL).
/// 이 프로젝트의 WebView 는 대역(stand-in)이다: 아무것도 그리지 않고 아무것도 받아오지 않는다.
/// 창이 열려 있는지(뒤로 가기가 닫는다)와 "오늘 하루 보지 않기"(PlayerPrefs "NOTICE_SHOW"+url)만 다룬다.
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

	/// <summary>"오늘 하루 보지 않기": GameMng.ShowURL 이 같은 날에는 이 주소를 다시 열지 않는다.</summary>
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
