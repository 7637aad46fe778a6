using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The hub's other jobs (3 jobs 7-10, 26, 42-53): mail, attendance, web pages, quests, flag, rankings, options, ads, exit.
public class HubTests
{
	static readonly List<string> log = new List<string>();
	static HubTests() { Engine.Logged += l => { lock (log) log.Add(l); }; }

	static bool Logged(string text) { lock (log) return log.Exists(l => l.Contains(text)); }

	// A known player (set up on the server first) on the main screen; firstEntry: the session's first MainUI (attendance, notice).
	static GameServer.Record Main(string name, Action<GameServer.Record> setup = null, bool firstEntry = false)
	{
		if (Play.Server.Get("k-" + name) == null)  // a new player: a new device too
			System.IO.Directory.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests", "k-" + name), true);
		GameServer.Record r = Play.Server.Create("k-" + name, name);
		setup?.Invoke(r);
		MainUI.bShowOnce = !firstEntry;
		Singleton<PlayData>.Instance.m_curUI = MainUI.UITYPE.HOME;
		lock (log) log.Clear();
		Play.ToMain(name);
		return r;
	}

	static void See(string text) { Play.Until(() => Play.Shows(text)); }

	static void Yes() { Play.Tap("UI/prefabMessageBox", "OnYes"); }

	static void Back() { Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); }

	static void Options() { Play.Tap("UI/MainUI", "OnOptionBtn"); Play.Until(() => Engine.FindByPath("UI/OptionUI").activeInHierarchy); }

	[Fact]
	public void AttendanceOnTheFirstEntrySendsTodaysRewardByMail()
	{
		GameServer.Record r = Main("Attender", firstEntry: true);
		See("AttendanceCheckUI/m_OKLabel: Receive");
		Play.Tap("UI/Prefab/AttendanceCheckUI", "OnOK");
		See("Reward received! Check your mailbox.");
		Assert.True(Play.Shows("AttendanceCheckUI/m_OKLabel: Close") && r.attendDays == 1 && r.gifts.Count == 1);
		Assert.True(Singleton<ResouceDB>.Instance.m_bMail);
		Play.Tap("UI/Prefab/AttendanceCheckUI", "OnOK");  // already received: it closes
		Play.Until(() => Engine.FindByPath("UI/Prefab/AttendanceCheckUI") == null);
	}

	[Fact]
	public void WebPagesOpenInTheWebViewTheNoticeHidesForTodayAndVerifyModeUsesTheBrowser()
	{
		const string notice = "WebView (stand-in, not loaded) : http://203.0.113.10/notice_en.html";
		Main("Reader", firstEntry: true);
		Play.Until(() => Logged(notice));
		Play.Tap("UI/prefabShowURL", "OnNotToday");
		Play.Tap("UI/HomeUI", "OnCommunity");
		Assert.True(Logged("https://social.example/game-page"));
		Options();
		Play.Tap("UI/OptionUI", "OnFaceBook");
		Assert.True(Logged("facebook.com") && Engine.FindByPath("UI/prefabShowURL").GetComponent<WebView>().isOpenedWebview);
		Back();  // the Back key closes the page
		Assert.False(Engine.FindByPath("UI/prefabShowURL").GetComponent<WebView>().isOpenedWebview);
		Main("Reader", firstEntry: true);  // a new session the same day: the notice stays hidden
		Engine.RunSeconds(1);
		Assert.False(Logged(notice));
		Play.Server.VerifyMode = true;
		try { Main("Reader"); } finally { Play.Server.VerifyMode = false; }
		Options();
		Play.Tap("UI/OptionUI", "OnNotice");
		Assert.True(Logged("OpenURL: http://203.0.113.10/notice_en.html"));
	}

	[Fact]
	public void MailboxListsGiftsWithTheirExpiryAndGrantsEveryRewardType()
	{
		int[] letters = { 9010, 9001, 9007, 9003, 9004, 9005, 9006 };  // crystal, gold, order money, icon, character, gun, stat
		int first = 0;
		GameServer.Record r = Main("Postman", x =>
		{
			x.AddGift(9001);
			x.gifts[first = x.nextGift - 1].until = GameServer.Record.Now + 3;  // about to expire
			foreach (int l in letters) x.AddGift(l);
		});
		Play.Tap("UI/HomeUI", "OnMail");
		See("UI/MailUI/grid/" + (first + 7) + "/timeLabel: 6Day 23:59");
		See("UI/MailUI/grid/" + first + "/timeLabel: Expire");
		Play.Tap("UI/MailUI", "OnShow");  // an expired mail is not sent for
		Engine.RunSeconds(1);
		Assert.Equal(8, r.gifts.Count);
		for (int i = 1; i <= letters.Length; i++)
		{
			Play.Tap("UI/MailUI/grid/" + (first + i), "OnSelectMail");
			Play.Tap("UI/MailUI", "OnShow");
			See("m_Label: " + Singleton<MailTable>.Instance.GetMailData(letters[i - 1]).desc);
			foreach (string box in new[] { "UI/prefabMessageBoxResource", "UI/prefabMessageBox" }) Engine.FindByPath(box)?.SendMessage("OnClose");
			Engine.RunSeconds(1);
		}
		ResouceDB db = Singleton<ResouceDB>.Instance;
		Assert.Equal((r.cash, r.gold, r.order, 1), (db.m_cash, db.m_gold, db.m_orderMoney, r.gifts.Count));
		Assert.True(r.icons.Contains(41) && r.chars.ContainsKey(2) && r.guns.ContainsKey(2010) && r.statPoints == 3);
	}

	[Fact]
	public void QuestRewardIsClaimedOnceAndSentByMail()
	{
		GameServer.Record r = Main("Quester");
		UserRequestController.GetInstance().QuestSend(1);
		See("Quest complete! The reward was sent to your mailbox.");
		Assert.True(Singleton<AchieveTable>.Instance.m_achieveList[1].bGet && Singleton<ResouceDB>.Instance.m_bMail);
		Play.Tap("UI/prefabMessageBox", "OnClose");
		UserRequestController.GetInstance().QuestSend(1);  // already claimed: the server refuses, nothing shows
		Engine.RunSeconds(1);
		Assert.False(Play.Shows("Quest complete!"));
		Assert.Single(r.gifts);
	}

	[Fact]
	public void CountryFlagChangesThroughTheFlagList()
	{
		GameServer.Record r = Main("Traveller");
		Play.Tap("UI/HomeUI", "ShowChangeCountry");
		See("UI/FlagChangeUI/m_ListView/1/Label: United States");
		Play.Tap("UI/FlagChangeUI/m_ListView/1", "OnSelectItem");
		Play.Tap("UI/FlagChangeUI", "OnOK");
		See("prefabMessageBox/m_Label: Applied.");
		Assert.Equal(("us", "us"), (r.country, Singleton<PlayData>.Instance.nationalCode));
	}
}
