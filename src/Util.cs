using UnityEngine;
using System;
using System.Collections.Generic;

using esLibs.Detector.Util;

/// <summary>
/// Shared helpers: number/time formats, the version check, store links, random numbers and the like.
/// </summary>
public class Util : Singleton<Util>
{
	// Observers of hacking detection events (HackingEventMng adds and removes them)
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

	// Store page (update, review)
	const string MARKET_URL_ANDROID = "market://details?id=APP_ID_PLACEHOLDER";
	const string MARKET_URL_IOS = "itms-apps://itunes.apple.com/app/APP_ID_PLACEHOLDER";

	System.Random m_random = new System.Random();

	public static void CustomLog(string log)
	{
		Debug.Log("[CustomLog] " + log);
	}

	// Free app build (passed to the server as pay_check = !IsFreeApp())
	public bool IsFreeApp()
	{
		return true;
	}

	/// <summary>
	/// Compares the server's version with GameMng.version number by number between '.'; true when the client's is the same or higher.
	/// E.g. client 1.2.0, server 1.2 -> true / client 1.1.9, server 1.2.0 -> false (update prompt)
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

	// Seconds -> "min:sec.1/100 sec", e.g. 83.456 -> "01:23.45", -1.5 -> "-00:01.50"
	public string GetTimeformat(float time)
	{
		string sign = (time < 0f) ? "-" : string.Empty;
		int centi = (int)(Math.Abs(time) * 100f);
		return string.Format("{0}{1:D2}:{2:D2}.{3:D2}", sign, centi / 6000, (centi / 100) % 60, centi % 100);
	}

	// With showDay and a day or more left, "1d 02:03:04"; otherwise the whole time, "26:03:04"
	public string TimeFormat(TimeSpan time, bool showDay)
	{
		if (showDay && time.Days > 0)
			return string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", time.Days, time.Hours, time.Minutes, time.Seconds);

		return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)time.TotalHours, time.Minutes, time.Seconds);
	}

	// A day or more shows only the days, "2 Days"; otherwise "05:03:04"
	public string DayTimeFormat(TimeSpan time)
	{
		if (time.Days > 1)
			return string.Format("{0} Days", time.Days);
		if (time.Days == 1)
			return "1 Day";
		return TimeFormat(time, false);
	}

	// true with a percent% chance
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
