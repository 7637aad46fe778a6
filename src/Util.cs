using UnityEngine;
using System;
using System.Collections.Generic;

using esLibs.Detector.Util;

/// <summary>
/// 숫자/시간 표시 형식, 버전 확인, 스토어 이동, 난수 같은 공용 기능.
/// </summary>
public class Util : Singleton<Util>
{
	// 해킹 감지 이벤트를 받을 옵저버 목록 (HackingEventMng 가 등록/해제)
	public static readonly HackEvent mHackEvent = new HackEvent();

	public class HackEvent
	{
		readonly List<IHackEvent> m_observers = new List<IHackEvent>();

		public void attachObserver(IHackEvent observer)
		{
			if (!m_observers.Contains(observer))
				m_observers.Add(observer);
		}

		public void detachObserver(IHackEvent observer)
		{
			m_observers.Remove(observer);
		}
	}

	// 스토어 페이지 (업데이트, 리뷰)
	const string MARKET_URL_ANDROID = "market://details?id=APP_ID_PLACEHOLDER";
	const string MARKET_URL_IOS = "itms-apps://itunes.apple.com/app/APP_ID_PLACEHOLDER";

	System.Random m_random = new System.Random();

	public static void CustomLog(string log)
	{
		Debug.Log("[CustomLog] " + log);
	}

	// 무료 앱 빌드 (서버에는 pay_check = !IsFreeApp() 로 전달)
	public bool IsFreeApp()
	{
		return true;
	}

	/// <summary>
	/// 서버가 알려준 버전과 GameMng.version 을 '.' 단위 숫자로 비교해서 클라이언트가 같거나 높으면 true.
	/// 예) 클라 1.2.0, 서버 1.2 -> true / 클라 1.1.9, 서버 1.2.0 -> false (업데이트 안내)
	/// </summary>
	public bool CheckVersion(string serverVersion)
	{
		string[] client = GameMng.GetInstance().version.Split('.');
		string[] server = serverVersion.Split('.');
		int count = Math.Max(client.Length, server.Length);
		for (int i = 0; i < count; i++)
		{
			int c = (i < client.Length) ? int.Parse(client[i]) : 0;
			int s = (i < server.Length) ? int.Parse(server[i]) : 0;
			if (c != s)
				return c > s;
		}
		return true;
	}

	public void GoUpdata()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
			Application.OpenURL(MARKET_URL_IOS);
		else
			Application.OpenURL(MARKET_URL_ANDROID);
	}

	// 1234567 -> "1,234,567"
	public string GetNumberFormat(int number)
	{
		return number.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
	}

	// 초 -> "분:초.1/100초", 예) 83.456 -> "01:23.45", -1.5 -> "-00:01.50"
	public string GetTimeformat(float time)
	{
		string sign = (time < 0f) ? "-" : string.Empty;
		int centi = (int)(Math.Abs(time) * 100f);
		return string.Format("{0}{1:D2}:{2:D2}.{3:D2}", sign, centi / 6000, (centi / 100) % 60, centi % 100);
	}

	// showDay 면 하루 이상 남았을 때 "1d 02:03:04", 아니면 전체 시간 "26:03:04"
	public string TimeFormat(TimeSpan time, bool showDay)
	{
		if (showDay && time.Days > 0)
			return string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", time.Days, time.Hours, time.Minutes, time.Seconds);

		return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)time.TotalHours, time.Minutes, time.Seconds);
	}

	// 하루 이상이면 일수만 "2 Days", 아니면 "05:03:04"
	public string DayTimeFormat(TimeSpan time)
	{
		if (time.Days > 1)
			return string.Format("{0} Days", time.Days);
		if (time.Days == 1)
			return "1 Day";
		return TimeFormat(time, false);
	}

	// percent% 확률로 true
	public bool DoHaveChance(int percent)
	{
		return MersenTwister.RandomRange(0, 100) < percent;
	}

	public System.Random GetRandom()
	{
		return m_random;
	}

	public List<int> ShuffleList(List<int> list)
	{
		List<int> result = new List<int>(list);
		for (int i = result.Count - 1; i > 0; i--)
		{
			int j = MersenTwister.RandomRange(0, i + 1);
			int temp = result[i];
			result[i] = result[j];
			result[j] = temp;
		}
		return result;
	}

	public void SortList(List<int> list)
	{
		list.Sort();
	}
}
