/*
 * Plays the single-player modes end to end and checks both the screen text from Player.Show and
 * the server's GameServer.Record for the player. Each test boots a named player to the main screen
 * with Play.ToMain, enters a mode with Battle.Start, then moves frames with Play.Until until a
 * scene, state or label appears, failing at each call's frame cap. Costs and rewards are checked
 * as differences in the record: action points, gold, tickets, chapters and ghost times before and
 * after play. The tests rely on Play's static reset between boots and run one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The battle and the modes played alone: campaign, time attack, making a ghost, the mini game.
public class SinglePlayerTests
{
	/// <summary>
	/// A missing object counts as inactive: the null-conditional gives null, and null == true is
	/// false.
	/// </summary>
	static bool Active(string path) { return Engine.FindByPath(path)?.activeInHierarchy == true; }

	[Fact]
	public void BattleRefusesAWrongPairThenMissesReloadsHitsAndTakesTheEnemysShots()
	{
		Play.ToMain("Duelist");
		Battle.Start("OnCampainBtn", "UI/CampaginUI", "OnStart");
		// The countdown is already up when Battle.Start returns, before the assembling state
		// begins.
		Assert.True(Active("UI/PlayMng/m_roundToStart"));  // the countdown
		Play.Until(() => PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING);
		Assert.False(Active("UI/PlayMng/m_skillButton1") || Active("UI/PlayMng/m_skillButton2"));
		Battle.Touch("101");
		// Two parts that don't pair: both show a warning, which must clear within 120 frames
		// before the real assembly.
		Battle.Touch("103");  // not a pair
		Assert.True(Active("PartsMng/101/m_warning") && Active("PartsMng/103/m_warning"));
		Play.Until(() => !Active("PartsMng/101/m_warning"), 120);
		Battle.Assemble();
		Battle.LoadAndAim();
		Battle.Fire(hit: false);
		Play.Until(() => Play.Shows("m_Reroad/LabelTime"), 60);
		// Player.Tap is called directly because it must fail here; Play.Tap would assert that the
		// tap succeeded.
		Assert.False(Player.Tap("UI/TargetMng/m_SpriteTarget", "OnClick"));  // reloading
		Assert.Contains("m_enemyHPLabel: 100", Player.Show());
		while (Singleton<EnemyData>.Instance.m_hp > 0) Battle.Fire();
		Play.Until(() => Play.Shows("m_TalkBox/m_talkLabel"), 60);
		Assert.True(HeartMng.GetInstance().EnemyHeart[1].GetComponent<Animator>().enabled);
		Battle.GoOn();
		// Round 2: the enemy assembles and shoots until the player falls.
		Play.Until(() => PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING);
		Assert.Equal(2, Singleton<PlayData>.Instance.GetRound());
		// The caps are larger because the enemy's shots come on its own timing and not on taps.
		Play.Until(() => Play.Shows("m_myHPLabel: 60"), 1200);
		Play.Until(() => Play.Shows("m_Touch/Label"), 1200);
		Assert.Contains("m_myHPLabel: 0", Player.Show());
		Assert.True(HeartMng.GetInstance().PlayerHeart[1].GetComponent<Animator>().enabled);
	}

	[Fact]
	public void CampaignLevelWonSpinsTheRouletteThenTheNextLevelIsLostAndMainShowsTheGold()
	{
		string id = Play.ToMain("Ranger");
		GameServer.Record r = Play.Server.Get(id);
		Battle.Start("OnCampainBtn", "UI/CampaginUI", "OnStart");
		// The campaign start took one action point: 9 now, then 8 after the next level starts.
		Assert.Equal(9, r.ap);
		for (int round = 0; round < 2; round++)
		{
			Battle.WinRound();
			Battle.GoOn();
		}
		Play.Until(() => Player.Scene == "Result_Campaign");
		Play.Until(() => Play.Shows("m_RouletteUI/m_ValueLabel: GOLD +"));
		var prize = ResultUI_Campaign.m_RouletteValues[ResultUI_Campaign.m_RouletteSelectIndex];
		// Expected gold is 1000 plus 100 for the level plus the prize at m_RouletteSelectIndex.
		// For example, a prize of 50 gives 1150.
		Assert.Equal(1000 + 100 + prize.prob_value, r.gold);
		Assert.Equal(1, r.chapters[1]);
		Play.Until(() => Play.Shows("m_labelStatPointUp: +1"));
		Play.Tap("UI/ResultUI_Campaign", "OnReMatch");  // the next level
		Play.Until(() => Player.Scene == "Battle" && Play.Shows("m_enemyHPLabel: 105"));
		Assert.Equal(8, r.ap);
		// Without WinRound, the player never fires, so the enemy wins both rounds and the level is
		// lost.
		for (int round = 0; round < 2; round++) Battle.GoOn();  // lost: the enemy shoots
		Play.Until(() => Player.Scene == "Result_Campaign");
		Play.Until(() => Play.Shows("m_labelGoldUp: +0") && Play.Shows("m_labelStatPointUp: +0"));
		// A loss earns nothing: the labels stop at the gold and points the player holds.
		Assert.Contains("m_labelGold: " + Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_gold) + "\n", Player.Show());
		Assert.Contains("m_labelStatPoint: " + Singleton<StatusMng>.Instance.remainPoint + "\n", Player.Show());
		Play.Tap("UI/ResultUI_Campaign", "OnEnd");
		Play.Until(() => Player.Scene == "MainUI" && Play.Shows("m_lbGold: " + Singleton<Util>.Instance.GetNumberFormat(r.gold)));
		// The loss leaves chapter progress at 1.
		Assert.Equal(1, r.chapters[1]);

		// The cleared level played again: only the roulette's prize, no level reward.
		(int gold, int stat) = (r.gold, r.statPoints);
		Play.Tap("UI/MainUI", "OnCampainBtn");
		Engine.RunSeconds(0.5f);
		// Steps back to the level cleared earlier before starting it.
		Play.Tap("UI/CampaginUI", "OnLeftTrainning");
		Play.Tap("UI/CampaginUI", "OnStart");
		Play.Until(() => Player.Scene == "Battle");
		for (int round = 0; round < 2; round++)
		{
			Battle.WinRound();
			Battle.GoOn();
		}
		Play.Until(() => Player.Scene == "Result_Campaign" && Play.Shows("m_labelStatPointUp: +0"));
		prize = ResultUI_Campaign.m_RouletteValues[ResultUI_Campaign.m_RouletteSelectIndex];
		// Gold grows by the prize alone and stat points stay the same, so a cleared level pays no
		// level reward.
		Assert.Equal((gold + prize.prob_value, stat), (r.gold, r.statPoints));
		Play.Tap("UI/ResultUI_Campaign", "OnEnd");
		Play.Until(() => Player.Scene == "MainUI" && Play.Shows("m_lbGold: " + Singleton<Util>.Instance.GetNumberFormat(r.gold)));
	}

	[Fact]
	public void TimeAttackPlaysFourTimedRoundsWithFixedGunsThenRecordsTheBestAndRematches()
	{
		string id = Play.ToMain("Sprinter");
		GameServer.Record r = Play.Server.Get(id);
		Battle.Start("OnPvpBtn", "UI/PVPUI", "OnTimeAttack");
		// Four rounds: each must use the fixed gun TIMEATTACK_GunID[round], and each must show its
		// own recordTime[round] within 300 frames.
		for (int round = 0; round < 4; round++)
		{
			Battle.WinRound();
			Assert.Equal(Singleton<ConstData>.Instance.TIMEATTACK_GunID[round], Singleton<PlayerData>.Instance.selectGun.m_gunID);
			Play.Until(() => Play.Shows("m_TimeMark/TimeLabel: " + Singleton<Util>.Instance.GetTimeformat(Singleton<TimeAttack>.Instance.recordTime[round])), 300);
			Battle.GoOn();
		}
		Play.Until(() => Player.Scene == "TimeAttack_Result");
		float total = Singleton<TimeAttack>.Instance.GetTotalTime();
		Play.Until(() => Play.Shows("m_TotalTime/LabelTotal: " + Singleton<Util>.Instance.GetTimeformat(total)));
		// The float comparison holds to two decimal places.
		Assert.Equal(total, r.taBest, 2);
		Assert.Equal(8, r.ap);
		Play.Tap("UI/Result_TimeAttack", "OnReMatch");
		Play.Until(() => Player.Scene == "Battle");
		// The rematch took two action points, from 8 to 6.
		Assert.Equal(6, r.ap);
		Assert.Equal(total, Singleton<TimeAttack>.Instance.bestTotalTime, 2);
	}

	[Fact]
	public void MakeGhostPaysGoldRecordsTheRunAndRemakesIt()
	{
		string id = Play.ToMain("Phantom");
		GameServer.Record r = Play.Server.Get(id);
		Battle.Start("OnPvpBtn", "UI/PVPUI", "OnGhost");
		// Starting the ghost run cost 100 gold, and the rematch costs another 100, leaving 800.
		Assert.Equal(900, r.gold);
		Battle.WinRound();
		Battle.GoOn();
		Play.Until(() => Player.Scene == "GhostMake_ResultUI");
		// The assembly steps, the load and the shot, each at its time in the run.
		Assert.True(r.ghost.Skip(1).Zip(r.ghost, (b, a) => b > a).All(x => x) && r.ghost[0] > 0);
		// The result label shows the time at index 5 with three decimals.
		Play.Until(() => Play.Shows(string.Format("m_labelTime: {0:0.000}", r.ghost[5])));
		Play.Tap("UI/ResultUI_GhostMake", "OnReMatch");
		Play.Until(() => Player.Scene == "Battle");
		Assert.Equal(800, r.gold);
	}

	[Fact]
	public void MiniGameUsesTheLastTicketEarnsGoldPerTapAndPlaysOnceMoreThroughAnAd()
	{
		// The record is made before ToMain, which creates one only when the id is unknown, so the
		// single ticket is kept.
		Play.Server.Create("k-Tapper", "Tapper").ticket = 1;
		string id = Play.ToMain("Tapper");
		GameServer.Record r = Play.Server.Get(id);
		Battle.Start("OnMiniGameBtn", "UI/MiniGameUI", "StartMiniGame");
		Assert.Equal(0, r.ticket);
		Battle.Assemble();
		Battle.LoadAndAim();
		Play.Until(() => Active("UI/TargetMng/m_SpriteTarget"), 300);
		// Twelve taps 0.1 s apart; with +120 shown below, each tap earned 10 gold.
		for (int i = 0; i < 12; i++) { Play.Tap("UI/TargetMng/m_SpriteTarget", "OnClick"); Engine.RunSeconds(0.1f); }
		Play.Until(() => Play.Shows("m_TimeLabel: 00:00.00"), 2400);  // the time is over
		Battle.GoOn();
		Play.Until(() => Player.Scene == "MiniGame_Result" && Play.Shows("m_labelGoldUp: +120"));
		Assert.Equal(1120, r.gold);
		Assert.Equal(1, r.order);
		// Spending the last ticket starts the refill countdown.
		Assert.True(MiniGameTimer.GetInstance().m_ReaminTime > 0);  // the refill timer runs
		Assert.True(Active("UI/ResultUI_MiniGame/m_RematchAD/m_AdText"));
		// With no ticket left, the rematch goes through the ad offer instead.
		Play.Tap("UI/ResultUI_MiniGame", "OnReMatch");  // no ticket: the ad is offered
		Play.Until(() => Play.Shows("prefabMessageBox/m_Label: Watch an ad"), 120);
		Play.Tap("UI/prefabMessageBox", "OnYes");
		Play.Until(() => Player.Scene == "Battle", 2400);
		Assert.True(r.miniGameAd);
	}

	[Fact]
	public void BattlePausesWithBackResumesAndQuitsToMain()
	{
		Play.ToMain("Pauser");
		Battle.Start("OnCampainBtn", "UI/CampaginUI", "OnStart");
		Play.Until(() => PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING);
		Engine.RunSeconds(1);
		Engine.PressKey(KeyCode.Escape);
		Play.Until(() => PlayUI.GetInstance().IsPause(), 10);
		float t = TimeMng.m_playTime;
		Engine.RunSeconds(2);
		// While paused, the time scale is 0 and m_playTime stays frozen across two seconds of
		// frames.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(t, TimeMng.m_playTime);
		Play.Tap("UI/PlayUI/m_Pause", "ResumeGame");
		Engine.RunSeconds(1);
		Assert.False(PlayUI.GetInstance().IsPause());
		// Resuming lets play time advance again.
		Assert.True(TimeMng.m_playTime > t);
		Play.Tap("UI/PlayMng/m_ExitButton", "OnClick");
		Play.Until(() => Play.Shows("prefabMessageBox/m_Label: " + Singleton<StringMng>.Instance.Get(1010)), 60);
		Play.Tap("UI/prefabMessageBox", "OnYes");
		Play.Until(() => Player.Scene == "MainUI" && Play.Shows("m_lbUserName: Pauser"));
	}

	// Each harmless mistake the code handles: too few action points, no ticket and the ad used.
	[Fact]
	public void ShortOfActionPointsOrTicketsAsksForTheShopOrTellsTheWait()
	{
		GameServer.Record r = Play.Server.Create("k-Broke", "Broke");
		// Every blocker at once: no action points, no tickets, a refill stamp of now so none is
		// due, and the ad already used.
		r.ap = 0; r.ticket = 0; r.ticketStamp = GameServer.Record.Now; r.miniGameAd = true;
		Play.ToMain("Broke");
		Play.Tap("UI/MainUI", "OnCampainBtn");
		Engine.RunSeconds(0.5f);
		Play.Tap("UI/CampaginUI", "OnStart");
		Play.Until(() => Play.Shows("m_Label: " + Singleton<StringMng>.Instance.Get(1022)), 60);
		// Yes on the action-point message opens the shop.
		Play.Tap("UI/prefabMessageBox", "OnYes");
		Play.Until(() => Play.Shows("UI/ShopUI/01/name: Bullet refill"));
		Play.Tap("UI/MainUI", "OnMiniGameBtn");
		Play.Tap("UI/MiniGameUI", "StartMiniGame");
		Play.Until(() => Play.Shows("m_Label: Mini game tickets refill in"), 60);
		Engine.RunSeconds(1);
		// After the refill-wait message, the game stays on the main screen and no mini game
		// starts.
		Assert.Equal("MainUI", Player.Scene);
	}
}
