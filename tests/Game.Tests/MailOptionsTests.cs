/*
 * Drives the hub's other screens and checks their effects on the shown UI, the server record and
 * the engine log. Every line the engine emits is collected into one shared list. Main clears that
 * list before each boot, so Logged sees only the current session. Main also prepares the record,
 * decides whether the session counts as the first MainUI entry, and taps through Title. Tests that
 * change global switches, such as server mode, server type, language or phone permission, put them
 * back in finally. A player created earlier in the run keeps its settings folder, because Known
 * deletes it only when the server has no record yet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The hub's other jobs: mail, attendance, web pages, quests, flag, rankings, options, ads, exit.
public class MailOptionsTests
{
	/// <summary>
	/// Shared by all the class's tests; every access is locked, since the handler adds lines while
	/// the tests read and clear them.
	/// </summary>
	static readonly List<string> log = new List<string>();
	/// <summary>
	/// A static constructor runs once, so the handler is added a single time however many tests
	/// run.
	/// </summary>
	static MailOptionsTests() { Engine.Logged += l => { lock (log) log.Add(l); }; }

	/// <summary>
	/// A substring match against any line logged since the last Main.
	/// </summary>
	static bool Logged(string text) { lock (log) return log.Exists(l => l.Contains(text)); }

	// A known player (set up on the server first) on the main screen; firstEntry: the session's first MainUI (attendance, notice).
	static GameServer.Record Main(string name, Action<GameServer.Record> setup = null, bool firstEntry = false)
	{
		GameServer.Record r = Known(name);
		setup?.Invoke(r);
		// Cleared before booting, so lines from earlier sessions cannot satisfy a Logged check.
		lock (log) log.Clear();
		Play.Boot(r.guid);
		MainUI.bShowOnce = !firstEntry;  // the session's first MainUI shows attendance and the notice
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel"));
		Play.Tap("UI/Title", "OnTouch");
		// Seeing the player's name confirms that the login finished, not just that the scene
		// changed.
		Play.Until(() => Player.Scene == "MainUI" && Play.Shows(name));
		return r;
	}

	// The server's record of a known player; a new one plays on a new device (no saved settings).
	static GameServer.Record Known(string name)
	{
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests", "k-" + name);
		// The folder is removed only for a name the server doesn't know yet; a second Main with
		// the same name keeps it, which the option and language tests rely on.
		if (Play.Server.Get("k-" + name) == null && System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
		return Play.Server.Create("k-" + name, name);
	}

	static void See(string text) { Play.Until(() => Play.Shows(text)); }

	static void Yes() { Play.Tap("UI/prefabMessageBox", "OnYes"); }

	/// <summary>
	/// Escape stands for the Back key; a second of engine time follows before the next check.
	/// </summary>
	static void Back() { Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); }

	static void Options() { Play.Tap("UI/MainUI", "OnOptionBtn"); Play.Until(() => Engine.FindByPath("UI/OptionUI").activeInHierarchy); }

	[Fact]
	public void AttendanceOnTheFirstEntrySendsTodaysRewardByMail()
	{
		GameServer.Record r = Main("Attender", firstEntry: true);
		See("AttendanceCheckUI/m_OKLabel: Receive");
		Play.Tap("UI/Prefab/AttendanceCheckUI", "OnOK");
		See("Reward received! Check your mailbox.");
		// One attendance day and one gift on the server, with the mail flag set on the client.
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
		// Hides the notice for today; the second first-entry session below checks that it stays
		// away.
		Play.Tap("UI/prefabShowURL", "OnNotToday");
		Play.Tap("UI/HomeUI", "OnCommunity");
		Assert.True(Logged("https://social.example/game-page"));
		Options();
		Play.Tap("UI/OptionUI", "OnFaceBook");
		// The page opens in the WebView component rather than the browser.
		Assert.True(Logged("facebook.com") && Engine.FindByPath("UI/prefabShowURL").GetComponent<WebView>().isOpenedWebview);
		Back();  // the Back key closes the page
		Assert.False(Engine.FindByPath("UI/prefabShowURL").GetComponent<WebView>().isOpenedWebview);
		Main("Reader", firstEntry: true);  // a new session the same day: the notice stays hidden
		Engine.RunSeconds(1);
		Assert.False(Logged(notice));
		Play.Server.VerifyMode = true;
		// Verify mode is on only for the login, and is turned off even if the boot fails.
		try { Main("Reader"); } finally { Play.Server.VerifyMode = false; }
		Options();
		Play.Tap("UI/OptionUI", "OnNotice");
		// In verify mode the notice goes through Application.OpenURL, which in the stub logs
		// "OpenURL: " and the address.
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
			// first is that letter's id; its expiry is set 3 past the server's Now, so it lapses
			// during the test.
			x.gifts[first = x.nextGift - 1].until = GameServer.Record.Now + 3;  // about to expire
			foreach (int l in letters) x.AddGift(l);
		});
		Play.Tap("UI/HomeUI", "OnMail");
		// The seven letters take ids first+1 to first+7; the newest shows a week less a minute,
		// and the first letter shows Expire.
		See("UI/MailUI/grid/" + (first + 7) + "/timeLabel: 6Day 23:59");
		See("UI/MailUI/grid/" + first + "/timeLabel: Expire");
		Play.Tap("UI/MailUI", "OnShow");  // an expired mail is not sent for
		Engine.RunSeconds(1);
		// All 8 gifts, the expired one and the seven letters, are still on the server.
		Assert.Equal(8, r.gifts.Count);
		for (int i = 1; i <= letters.Length; i++)
		{
			Play.Tap("UI/MailUI/grid/" + (first + i), "OnSelectMail");
			Play.Tap("UI/MailUI", "OnShow");
			See("m_Label: " + Singleton<MailTable>.Instance.GetMailData(letters[i - 1]).desc);
			// A reward may answer with either box, so each is closed if present.
			foreach (string box in new[] { "UI/prefabMessageBoxResource", "UI/prefabMessageBox" }) Engine.FindByPath(box)?.SendMessage("OnClose");
			Engine.RunSeconds(1);
		}
		ResouceDB db = Singleton<ResouceDB>.Instance;
		// The client's cash, gold and order money must equal the server's, and only the expired
		// letter may remain.
		Assert.Equal((r.cash, r.gold, r.order, 1), (db.m_cash, db.m_gold, db.m_orderMoney, r.gifts.Count));
		// The icon, character, gun and stat letters give icon 41, character 2, gun 2010 and stat
		// points reaching 3.
		Assert.True(r.icons.Contains(41) && r.chars.ContainsKey(2) && r.guns.ContainsKey(2010) && r.statPoints == 3);

		// Opened again two minutes later, the list counts from the server's times; a claim then keeps the others' countdown.
		r.AddGift(9001);
		r.AddGift(9002);
		// RunSeconds advances only engine time, so on reopening the server's times still give the
		// newest letter 6Day 23:59.
		Engine.RunSeconds(120);
		Play.Tap("UI/MailUI", "OnClose");
		Play.Tap("UI/HomeUI", "OnMail");
		See("UI/MailUI/grid/" + (r.nextGift - 1) + "/timeLabel: 6Day 23:59");
		// Two more engine minutes run the client's countdown down: 23:59 less 2 minutes is 23:57,
		// and the claim must not reset it.
		Engine.RunSeconds(120);
		Play.Tap("UI/MailUI/grid/" + (r.nextGift - 2), "OnSelectMail");
		Play.Tap("UI/MailUI", "OnShow");
		Engine.RunSeconds(1);
		Assert.Contains("UI/MailUI/grid/" + (r.nextGift - 1) + "/timeLabel: 6Day 23:57", Player.Show());
	}

	[Fact]
	public void AchievementRewardIsReceivedOnceFromTheListAndSentByMail()
	{
		// One PvP match completes quest 1 (1 / 1) but not the first-win quest.
		GameServer.Record r = Main("Quester", x => x.pvpCount = 1);
		Play.Tap("UI/HomeUI", "OnAchieve");
		See("UI/AchieveUI/grid/1/Value: 1 / 1");
		Assert.True(Play.Shows("grid/2/Title: First win") && !Play.Shows("grid/2/GetBtn"));  // not reached: no receive button
		Play.Tap("UI/AchieveUI/grid/1/GetBtn", "OnClick");
		See("Quest complete! The reward was sent to your mailbox.");
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Engine.RunSeconds(1);
		// Player.Tap returns false here because the path no longer has a button to tap.
		Assert.False(Player.Tap("UI/AchieveUI/grid/1/GetBtn", "OnClick"));  // received: its button is gone
		Play.Tap("UI/AchieveUI", "OnClose");
		Play.Tap("UI/HomeUI", "OnMail");
		See("titleLabel: Quest reward");
		// The quest reward is the record's only gift.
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
		// The server record and the client both hold the code "us".
		Assert.Equal(("us", "us"), (r.country, Singleton<PlayData>.Instance.nationalCode));
	}

	[Fact]
	public void RankingsShowTheBoardsOwnRankAnotherPlayersGunRewardsAndGrades()
	{
		for (int k = 0; k < 3; k++)
		{
			GameServer.Record o = Play.Server.Create("k-Ace" + k, "Ace" + k);
			(o.rankPoint, o.taBest, o.seasonWins, o.gun) = (5000 + 100 * k, 1 + k, 900 - k, 1010);
		}
		Main("Ranker");
		Play.Tap("UI/MainUI", "OnPvpBtn");
		Play.Tap("UI/PVPUI", "OnRanking");
		See("PVP_ListView/0/LabelName: Ace2");
		Assert.True(Play.Shows("PVP_ListView/2/LabelPoint: 5000") && Play.Shows("PVP_MyLabelName: Ranker"));
		Assert.False(Play.Shows("/Up/") || Play.Shows("/Down/"));  // the board's first request: no moves
		Play.Tap("UI/RankingUI/PVP_RankUI/PVP_ListView/1", "OnShowDetailGun");
		See("PVPInfoDetail/nickName: Ace1");
		Assert.Contains("PVPInfoDetail/gunName: Revolver", Player.Show());
		Play.Tap("UI/RankingUI", "NextRanking");
		See("TIMEATTACK_ListView/0/LabelName: Ace0");
		Play.Tap("UI/RankingUI", "NextRanking");
		See("WINS_ListView/0/LabelName: Ace0");
		Assert.False(Play.Shows("TIMEATTACK_ListView"));  // one board at a time
		Play.Tap("UI/RankingUI", "ShowRankingReward");
		See("m_RankingReward/m_notice: Season rewards are sent to your mailbox by rank");
		Play.Tap("UI/MainUI", "ShowGradeUI");
		See("GradeTableUI/grid/0000000002/Mark/Label: Sheriff");

		Play.Server.Get("k-Ace0").rankPoint = 6000;  // from third to first: the two others one place down
		// Main reboots, so the board is requested afresh and compared with the first request.
		Main("Ranker");
		Play.Tap("UI/MainUI", "OnPvpBtn");
		Play.Tap("UI/PVPUI", "OnRanking");
		// Ace0 climbs two places (Up 2) while Ace2 and Ace1 each drop one.
		See("PVP_ListView/0/Up/Label: 2");
		Assert.True(Play.Shows("PVP_ListView/0/LabelName: Ace0") && Play.Shows("PVP_ListView/1/Down/Label: 1") && Play.Shows("PVP_ListView/2/Down/Label: 1"));
	}

	[Fact]
	public void OptionTogglesAreKeptAcrossRestarts()
	{
		Main("Tuner");
		Options();
		// Every OFF toggle is tapped, then Main restarts the same player to check that they were
		// saved.
		foreach (string off in new[] { "onBGM_OFF", "onSOUND_OFF", "onVIBRATOR_OFF", "onPUSH_OFF" }) Play.Tap("UI/OptionUI", off);
		Main("Tuner");
		Options();
		OptionUI o = Engine.FindByPath("UI/OptionUI").GetComponent<OptionUI>();
		// After the restart every OFF toggle reads as set.
		Assert.Equal((true, true, true, true), (o.BGM_OFF.value, o.SOUND_OFF.value, o.VIBRATOR_OFF.value, o.PUSH_OFF.value));
		foreach (string on in new[] { "onBGM_ON", "onSOUND_ON", "onVIBRATOR_ON", "onPUSH_ON" }) Play.Tap("UI/OptionUI", on);
		// Switching back on must clear both mute flags and enable vibration again.
		Assert.False(SoundMng.m_MuteBGM || SoundMng.m_MuteSound || !VibrateMng.bVIBRATOR);
	}

	[Fact]
	public void LanguageChangeSavesRestartsAndTheTextsChange()
	{
		Main("Linguist");
		Options();
		// Korean is picked by the name the popup lists it under.
		Play.Tap("UI/OptionUI/languagePopUP", "OnInput", "한국어");
		See("m_Label: Change the language? The game will restart.");
		Yes();
		Play.Until(() => Player.Scene == "Title");
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel"));
		// The language choice survives the restart to Title.
		Assert.Equal(SystemLanguage.Korean, DocsPinSetting.GetCurLanguage());
		Main("Linguist");  // a new start keeps it
		Options();
		Assert.Contains("langagueLabel: 한국어", Player.Show());
		// Switches back to English through the same restart.
		Play.Tap("UI/OptionUI/languagePopUP", "OnInput", "English");
		Yes();
		Play.Until(() => Player.Scene == "Title");
	}

	[Fact]
	public void LiveServerAsksForTheRegionAndItsChangeRestarts()
	{
		// The live server type makes login ask for a region; finally restores SolvaLin_PC.
		Player.ServerType = DBController.ServerType.LiveSever;
		try
		{
			Play.BootAndTouch(Known("Voyager").guid);
			Play.Until(() => Engine.FindByPath("UI/prefabServerSelectUI") is GameObject g && g.activeInHierarchy);
			Play.Tap("UI/prefabServerSelectUI/Europe", "OnClick");
			Play.Tap("UI/prefabServerSelectUI", "OnOK");
			Play.Until(() => Player.Scene == "MainUI" && Play.Shows("Voyager"));
			// The chosen region is kept under the LIVE_SERVER preference.
			Assert.Equal("Europe", PlayerPrefs.GetString("LIVE_SERVER"));
			Options();
			Play.Tap("UI/OptionUI", "ShowServerSelectUI");
			Play.Tap("UI/prefabServerSelectUI/Global", "OnClick");
			Play.Tap("UI/prefabServerSelectUI", "OnOK");
			See("Global");
			// Only SaveAndRestart brings back the Title, and afterwards the preference reads
			// Global.
			Play.Tap("UI/prefabServerSelectUI", "SaveAndRestart");
			Play.Until(() => Player.Scene == "Title");
			Assert.Equal("Global", PlayerPrefs.GetString("LIVE_SERVER"));
		}
		finally { Player.ServerType = DBController.ServerType.SolvaLin_PC; }
	}

	[Fact]
	public void RecordsShowThePlayersFigures()
	{
		// Eight matches and six wins give a 75.00 rate (6 / 8); a best time of 31.5 shows as
		// 31.500 sec.
		Main("Veteran", r => (r.pvpCount, r.wins, r.bestWinStreak, r.taBest) = (8, 6, 4, 31.5f));
		Options();
		Play.Tap("UI/OptionUI", "OnRecord");
		See("prefabRecordUI/m_Desc1: Veteran");
		string s = Player.Show();
		Assert.True(s.Contains("m_Desc5: 8") && s.Contains("m_Desc6: 6") && s.Contains("m_Desc7: 75.00") && s.Contains("m_Desc9: 31.500 sec"), s);
		Back();
		Play.Until(() => !Engine.FindByPath("UI/prefabRecordUI").activeInHierarchy, 300);
	}

	[Fact]
	public void CouponRepliesEachCode()
	{
		GameServer.Record r = Main("Couponer");
		Options();
		Play.Tap("UI/OptionUI", "OnCoupon");
		(string code, string text)[] cases =
		{
			("9007", "Coupon accepted!"), ("9007", "This coupon has already"), ("1234", "This coupon does not"), ("9006-20200101", "This coupon has expired"),
		};
		// In order: a valid code, the same code again, an unknown code, and a code with an expired
		// date suffix.
		foreach (var c in cases)
		{
			Play.Tap("UI/CouponUIPrefab/m_Input", "OnInput", c.code);
			Play.Tap("UI/CouponUIPrefab", "OnOK");
			See("prefabMessageBox/m_Label: " + c.text);
			Play.Tap("UI/prefabMessageBox", "OnClose");
			Engine.RunSeconds(1);
		}
		// Only the first, accepted use of 9007 adds a gift.
		Assert.Single(r.gifts);
	}

	[Fact]
	public void RewardedVideosRefillBulletsAndGiveGoldByMailThenCoolDown()
	{
		// With no bullets, the video offer appears at once on entry.
		GameServer.Record r = Main("Viewer", x => x.ap = 0);
		See("m_Label: Watch a video ad to refill your bullets?");  // no bullets: offered on entry
		Yes();
		See("m_Label: Your bullets have been refilled.");
		// The refill brings the bullets to 10 on both server and client.
		Assert.Equal((10, 10), (r.ap, Singleton<ResouceDB>.Instance.m_actionPointCur));
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Engine.RunSeconds(1);
		Play.Tap("UI/HomeUI", "OnFreeGold");
		See("m_Label: Watch a video ad to get gold?");
		Play.Tap("UI/prefabMessageBoxResource", "OnYes");
		See("m_Label: Reward received! Check your mailbox.");
		Assert.True(r.gifts.Count == 1 && Singleton<ResouceDB>.Instance.m_bMail);
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Engine.RunSeconds(1);
		Play.Tap("UI/HomeUI", "OnFreeGold");  // still cooling down
		See("m_Label: You can get free gold again in 240 minutes.");
		// The refused second request adds no gift.
		Assert.Single(r.gifts);
	}

	[Fact]
	public void OfferWallAsksForThePhonePermissionOpensOnKoreanDevicesAndRewardsCrystals()
	{
		Player.Language = SystemLanguage.Korean;
		GameServer.Record r;
		// Korean is set only for the login and is reset to English in finally, whatever happens.
		try { r = Main("Earner", firstEntry: true); } finally { Player.Language = SystemLanguage.English; }
		Play.Tap("UI/HomeUI", "OnOfferWall");  // the permission was given before: the wall opens at once
		Play.Until(() => Logged("Nas: offer wall opened for Earner"));
		Play.Tap("UI/MainUI", "OnShopBtn");  // the shop asks the wall for the points of the completed offer
		See("m_Label: " + Singleton<StringMng>.Instance.Get(1105, Nas.Plugin.OfferPoints));
		// Cash starts at 100 and gains exactly the offer points.
		Assert.Equal(100 + Nas.Plugin.OfferPoints, r.cash);
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Engine.RunSeconds(1);
		Assert.Contains("m_lbCash: " + r.cash + "\n", Player.Show());  // credited once
		(Player.Language, Player.PhoneGranted) = (SystemLanguage.Korean, false);
		// This time the phone permission is refused, again on a Korean device; both switches are
		// restored after the login.
		try { Main("Earner"); } finally { (Player.Language, Player.PhoneGranted) = (SystemLanguage.English, true); }
		Play.Tap("UI/HomeUI", "OnOfferWall");
		See("m_Label: " + Singleton<StringMng>.Instance.Get(1145));  // why the permission is asked
		Play.Tap("UI/prefabMessageBox", "OnClose");
		// Closing the explanation asks for the permission, after which it reads GRANTED and the
		// wall opens.
		Play.Until(() => Logged("Nas: offer wall opened for Earner") && AndroidMng.GetInstance().bReadPhone_Permisson == "GRANTED");
	}

	[Fact]
	public void StoreReviewRewardIsNeverOfferedAndGrantedOnceWhenAsked()
	{
		GameServer.Record r = Main("Critic");
		Assert.False(GameMng.GetInstance().IsShowReview());  // the result screens never offer it
		GameMng.GetInstance().GoReview();
		See("m_Label: Thank you for your review! Here is your reward.");
		// The reward takes cash from 100 to 110 and sets both the review flag and the mail flag.
		Assert.True(GameMng.bReviewReward && Singleton<ResouceDB>.Instance.m_bMail && r.cash == 110);
		Play.Tap("UI/prefabMessageBoxResource", "OnClose");
		Engine.RunSeconds(1);
		GameMng.GetInstance().GoReview();  // already reviewed: nothing more
		Engine.RunSeconds(1);
		// A second GoReview leaves cash at 110 and shows no reward box.
		Assert.Equal(110, r.cash);
		Assert.False(Engine.FindByPath("UI/prefabMessageBoxResource").activeInHierarchy);
	}

	[Fact]
	public void BackWithNothingOpenAsksToExitAndQuittingSchedulesTheNotification()
	{
		Main("Leaver", x => x.ap = 3);
		Back();
		// Back with no panel open brings up the exit box.
		Assert.True(Engine.FindByPath("UI/prefabExitMsgBox").activeInHierarchy);
		Play.Tap("UI/prefabExitMsgBox", "OnNo");
		Engine.RunSeconds(1);
		Back();
		Play.Tap("UI/prefabExitMsgBox", "OnYes");
		Play.Until(() => Engine.QuitRequested, 300);
		// Quitting registers a notification whose text is string 1140.
		Assert.True(Logged("RegisterNotification") && Logged(Singleton<StringMng>.Instance.Get(1140)));
	}

	[Fact]
	public void BackClosesTheOpenPanels()
	{
		Main("Closer");
		Play.Tap("UI/HomeUI", "OnMail");
		Play.Until(() => Engine.FindByPath("UI/MailUI").activeInHierarchy);
		Back();
		// Back closes the mail panel and leaves HomeUI showing.
		Play.Until(() => Engine.FindByPath("UI/HomeUI").activeInHierarchy && !Engine.FindByPath("UI/MailUI").activeInHierarchy);
		Play.Tap("UI/HomeUI", "ShowChangeCountry");
		Play.Tap("UI/MainUI", "ShowGradeUI");
		See("GradeTableUI/grid/0000000000/Mark/Label: Rookie");
		Back();  // the last opened first
		Play.Until(() => !Play.Shows("GradeTableUI") && Play.Shows("FlagChangeUI"));
		Back();
		Play.Until(() => !Play.Shows("FlagChangeUI"));
	}
}
