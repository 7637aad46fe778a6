using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
public class ScratchTests
{
	static List<string> log = new List<string>();
	static void Dump(string tag) { File.AppendAllText("/tmp/issue9/x.txt", "=== " + tag + "\n" + string.Join("\n", log.FindAll(l => !l.StartsWith("[GameServer]"))) + "\n--- show\n" + Player.Show()); log.Clear(); }
	[Fact]
	public void Explore()
	{
		File.WriteAllText("/tmp/issue9/x.txt", "");
		Engine.Logged += l => log.Add(l);
		string id = "k-Mailer";
		var r = Play.Server.Create(id, "Mailer");
		foreach (int g in new[]{9001,9002,9003,9004,9005,9006,9007}) r.AddGift(g, 3);
		Play.ToMain("Mailer");
		Engine.RunSeconds(1);
		Dump("main");
		Play.Tap("UI/Prefab/AttendanceCheckUI", "OnOK"); Engine.RunSeconds(2);
		Dump("attend ok");
		Play.Tap("UI/prefabShowURL", "OnNotToday"); Engine.RunSeconds(1);
		Dump("notice nottoday");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back1");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back2");
		Play.Tap("UI/HomeUI", "OnMail"); Engine.RunSeconds(2);
		Dump("mail");
		for (int i = 0; i < 8; i++) { Play.Tap("UI/MailUI", "OnShow"); Engine.RunSeconds(2); Dump("show " + i); Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); }
		Dump("end");
	}
	[Fact]
	public void Explore2()
	{
		File.WriteAllText("/tmp/issue9/x.txt", "");
		Engine.Logged += l => log.Add(l);
		for (int k = 0; k < 3; k++) { var o = Play.Server.Create("k-Rival" + k, "Rival" + k); o.rankPoint = 100 * k + 50; o.taBest = 40 - k; o.seasonWins = k; o.gun = 1010; }
		Play.ToMain("Ranker");
		Play.Tap("UI/Prefab/AttendanceCheckUI", "OnOK"); Engine.RunSeconds(2);
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1);
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1);
		Dump("start");
		Play.Tap("UI/MainUI", "OnPvpBtn"); Engine.RunSeconds(1);
		Play.Tap("UI/PVPUI", "OnRanking"); Engine.RunSeconds(2); Dump("ranking");
		Play.Tap("UI/RankingUI/PVP_ListView/1", "OnShowDetailGun"); Engine.RunSeconds(1); Dump("detail");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back");
		Play.Tap("UI/RankingUI", "NextRanking"); Engine.RunSeconds(2); Dump("next");
		Play.Tap("UI/RankingUI", "NextRanking"); Engine.RunSeconds(2); Dump("next2");
		Play.Tap("UI/RankingUI", "ShowRankingReward"); Engine.RunSeconds(1); Dump("reward");
		Play.Tap("UI/MainUI", "ShowGradeUI"); Engine.RunSeconds(1); Dump("grade");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back");
		Play.Tap("UI/MainUI", "OnOptionBtn"); Engine.RunSeconds(1); Dump("option");
		Play.Tap("UI/OptionUI", "OnRecord"); Engine.RunSeconds(1); Dump("record");
		Engine.PressKey(KeyCode.Escape); Engine.RunSeconds(1); Dump("back");
		Play.Tap("UI/OptionUI", "OnChangeCountry"); Engine.RunSeconds(1); Dump("flag");
		Play.Tap("UI/FlagChangeUI/m_ListView/1", "OnSelectItem"); Play.Tap("UI/FlagChangeUI", "OnOK"); Engine.RunSeconds(2); Dump("flag ok");
		UserRequestController.GetInstance().CouponSend("9007"); Engine.RunSeconds(1); Dump("coupon");
		UserRequestController.GetInstance().CouponSend("9007"); Engine.RunSeconds(1); Dump("coupon again");
		UserRequestController.GetInstance().QuestSend(1); Engine.RunSeconds(1); Dump("quest");
		Play.Tap("UI/OptionUI", "ShowServerSelectUI"); Engine.RunSeconds(1); Dump("server");
	}
}
