using System;
using System.Collections.Generic;
using System.Threading;
using Nettention.Proud;
using UnityEngine;
using Xunit;

// Online play: ranked PvP, revenge, leaving, ghost matches, friends and friend battles.
public class OnlineTests
{
	static readonly List<string> log = new List<string>();
	static OnlineTests() { Engine.Logged += s => { lock (log) log.Add(s); }; }

	// A message box's Yes, then the frames until its callback has run.
	static void Yes()
	{
		Play.Tap("UI/prefabMessageBox", "OnYes");
		Engine.RunSeconds(1);
	}

	static RmiContext Ctx { get { return RmiContext.ReliableSend; } }

	// Frames with the peer's messages handled; paced in the waiting rooms (3 ms a frame) so that the ghost wait
	// (5 s of game time) well outlasts the server's pairing delay (0.2 s).
	static void Until(Peer peer, Func<bool> condition, int maxFrames = 20000)
	{
		Play.Until(() => { peer.Net.FrameMove(); Thread.Sleep(Player.Scene.StartsWith("WaitingRoom") ? 3 : 0); return condition(); }, maxFrames);
	}

	// Waits for the peer's connection to the game server.
	static Peer Connect(string name)
	{
		Peer peer = new Peer(name);
		Until(peer, () => peer.Got.Contains("join Ok"), 3000);
		return peer;
	}

	// The game's player and the peer from the lobby into the first round of a ranked match.
	static Peer ToRankedRound(string name, string rival)
	{
		Play.ToMain(name);
		Peer peer = Connect(rival);
		peer.C2S.RequestBattleLobby(HostID.HostID_Server, Ctx, peer.Guid);
		Play.Tap("UI/MainUI", "OnPvpBtn");
		Play.Tap("UI/PVPUI", "OnPvP");
		Until(peer, () => Player.Scene == "WaitingRoom");
		Until(peer, () => Player.Scene == "VsUI");
		Assert.Contains("stat " + name, peer.Got);
		Round(peer, 1);
		return peer;
	}

	// Both players ready: the round starts and the game's player assembles.
	static void Round(Peer peer, int n)
	{
		Until(peer, () => Player.Scene == "Battle");
		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW) peer.C2S.RequestFollowBattleReady(HostID.HostID_Server, Ctx, 1, peer.Group, peer.Guid);
		else peer.C2S.RequestBattleReady(HostID.HostID_Server, Ctx, 1, peer.Group, peer.Guid);
		Until(peer, () => peer.Got.FindAll(x => x == "start").Count == n && PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING);
	}

	// The peer hits and shoots first in each round: the game's player loses the match.
	static void LoseMatch(Peer peer, int round)
	{
		for (int n = round; ; n++)
		{
			if (n > round) Round(peer, n);
			for (int i = 0; i < 3; i++) peer.Act(EnemyMng.ENEMY_ACTION.DAMAGE);
			peer.Act(EnemyMng.ENEMY_ACTION.SHOOT);
			Until(peer, () => Player.Scene.Contains("Result") || PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.READY);
			if (Player.Scene.Contains("Result")) break;
		}
	}

	// Back to the lobby together: a rematch pairs the two players again.
	static void Rematch(Peer peer, int round)
	{
		peer.C2S.RequestBattleLobby(HostID.HostID_Server, Ctx, peer.Guid);
		Play.Tap("UI/ResultUI_PVP", "OnReMatch");
		Until(peer, () => Player.Scene == "VsUI");
		Round(peer, round);
	}

	[Fact]
	public void RankedMatchResultRematchAndUpgradeSuggestion()
	{
		Play.Server.Create("k-Duelist", "Duelist").rankPoint = 10;
		Peer peer = ToRankedRound("Duelist", "Rival");
		PlayerPrefs.SetInt("LOST", 0);
		Assert.Contains("UI/PlayUI/m_EnemyNameLabel: Rival", Player.Show());
		LoseMatch(peer, 1);
		Until(peer, () => Play.Shows("m_labelWinUp"));
		GameServer.Record me = Play.Server.Get("k-Duelist"), rival = Play.Server.Get(peer.Guid);
		Assert.Equal((1, 0), (me.losses, me.rankPoint));
		Assert.Contains("UI/ResultUI_PVP/m_labelPointUpDown: [ff0000]-10\n", Player.Show());
		Assert.Contains("UI/ResultUI_PVP/m_labelPoint: 0\n", Player.Show());
		Assert.Contains("UI/ResultUI_PVP/m_labelGold: " + Singleton<Util>.Instance.GetNumberFormat(me.gold), Player.Show());

		Rematch(peer, 3);
		LoseMatch(peer, 3);
		Until(peer, () => Play.Shows("You lost twice in a row. Upgrade your gun or character?"));
		Assert.Equal(2, me.losses);
		Yes();
		Play.Until(() => Player.Scene == "MainUI");
		peer.Net.Disconnect();
	}

	// After a result each side may ask for revenge: both accept and play again; one declines; the time runs out.
	[Fact]
	public void Revenge()
	{
		Peer peer = ToRankedRound("Avenger", "Nemesis");
		LoseMatch(peer, 1);
		Until(peer, () => Play.Shows("Take your revenge!"));
		Play.Tap("UI/ResultUI_PVP/m_Revenge", "OnRevengeOK");
		Until(peer, () => peer.Got.Contains("revenge 1"));
		peer.C2S.RequestRevengeSend(HostID.HostID_Server, Ctx, peer.Guid, 1, peer.Group);
		peer.Hello();
		Until(peer, () => Player.Scene == "VsUI");
		Round(peer, 3);

		LoseMatch(peer, 3);
		Until(peer, () => Play.Shows("Take your revenge!"));
		peer.C2S.RequestRevengeSend(HostID.HostID_Server, Ctx, peer.Guid, 0, peer.Group);
		Until(peer, () => Play.Shows("The rematch was declined."));

		Rematch(peer, 5);
		LoseMatch(peer, 5);
		Until(peer, () => Play.Shows("Take your revenge!"));
		int refusals = peer.Got.FindAll(x => x == "revenge 0").Count;
		Until(peer, () => peer.Got.FindAll(x => x == "revenge 0").Count > refusals);
		Until(peer, () => !Play.Shows("Take your revenge!"));

		// Both accept, then the other player drops during the start's delay: the revenge is called off and costs nothing.
		Rematch(peer, 7);
		LoseMatch(peer, 7);
		Until(peer, () => Play.Shows("Take your revenge!"));
		Play.Tap("UI/ResultUI_PVP/m_Revenge", "OnRevengeOK");
		peer.C2S.RequestRevengeSend(HostID.HostID_Server, Ctx, peer.Guid, 1, peer.Group);
		Until(peer, () => Play.Shows("The rematch begins!"));
		int ap = Play.Server.Get("k-Avenger").ap;
		peer.Net.Disconnect();
		Play.Until(() => { Thread.Sleep(20); return Play.Shows("The rematch was declined."); }, 60);  // within the 1.5 s delay
		Engine.RunSeconds(3);
		Assert.Equal("PVP_ResultUI", Player.Scene);
		Assert.Equal(ap, Play.Server.Get("k-Avenger").ap);
	}

	// Back in an online battle asks to leave; leaving forfeits it (PanelCheck: a lost battle) and goes to the main screen.
	// The opponent leaving mid-match shows it on the battle screen, and the player left wins.
	[Fact]
	public void LeavingAnOnlineMatch()
	{
		Play.Server.Create("k-Quitter", "Quitter").winStreak = 2;
		Peer peer = ToRankedRound("Quitter", "Stayer");
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Play.Until(() => Play.Shows("Leave the battle?"));
		Yes();
		Until(peer, () => Player.Scene == "MainUI" && peer.Got.Contains("p2p leave"));
		GameServer.Record me = Play.Server.Get("k-Quitter");
		Assert.Equal((1, 1, 0), (me.losses, me.pvpCount, me.winStreak));  // the forfeit is a lost battle
		peer.Net.Disconnect();

		peer = ToRankedRound("Quitter", "Leaver");
		peer.Net.Disconnect();
		Play.Until(() => Play.Shows("Your opponent left the match."));
		// Alone, each shot that hits makes the absent opponent lose: the match is won.
		Battle.WinRound();
		Play.Until(() => PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.READY || Player.Scene == "PVP_ResultUI");
		if (Player.Scene == "Battle") Battle.WinRound();
		Play.Until(() => Play.Shows("m_labelWinUp: [ffff00]+1"));
		Assert.Contains("m_labelGoldUp: +100", Player.Show());
		Assert.Equal((1, 1, 2), (me.wins, me.losses, me.pvpCount));
	}

	// The Home key: a campaign battle pauses and stays paused on coming back. A ranked match drops the connection, and on
	// coming back message 1111's OK reports the forfeit (PanelCheck) and goes to the main screen.
	[Fact]
	public void HomeKeyPausesACampaignBattleAndForfeitsARankedMatch()
	{
		Play.ToMain("Sleeper");
		Battle.Start("OnCampainBtn", "UI/CampaginUI", "OnStart");
		Engine.Pause(true);
		Engine.Pause(false);
		Engine.RunSeconds(1);
		Assert.True(PlayUI.GetInstance().IsPause());

		Peer peer = ToRankedRound("Sleeper", "Waker");
		Engine.Pause(true);
		Engine.Pause(false);
		Play.Until(() => Play.Shows("prefabMessageBox/m_Label: " + Singleton<StringMng>.Instance.Get(1111)), 60);
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Until(peer, () => Player.Scene == "MainUI" && peer.Got.Contains("p2p leave"));
		Assert.Equal(1, Play.Server.Get("k-Sleeper").losses);  // the forfeit
		peer.Net.Disconnect();
	}

	// Alone in the waiting room, the player meets a registered ghost, which replays its recorded times.
	[Fact]
	public void GhostMatchForALonePlayer()
	{
		GameServer.Record ghost = Play.Server.Create("k-Spook", "Spook");
		ghost.ghost = new[] { 0.5f, 1f, 1.5f, 2f, 2.5f, 3f };
		ghost.ghostMadeAt = GameServer.Record.Now;
		Play.ToMain("Lonely");
		Play.Tap("UI/MainUI", "OnPvpBtn");
		Play.Tap("UI/PVPUI", "OnPvP");
		Play.Until(() => Player.Scene == "WaitingRoom");
		Play.Until(() => Player.Scene == "Battle" && Play.Shows("m_EnemyNameLabel"));
		Assert.Equal(PlayUI.PLAY_TYPE.GHOST, PlayUI.m_playType);
		GameServer.Record met = Play.Server.Get(Singleton<PvpData>.Instance.m_enemyGuid);
		Assert.NotNull(met.ghost);
		Assert.Contains("UI/PlayUI/m_EnemyNameLabel: " + met.name, Player.Show());
		Assert.False(Singleton<PvpData>.Instance.botPlay);
		// The ghost assembles, loads and shoots on its recorded times; its win goes to the server as a ghost match.
		Play.Until(() => Singleton<PlayerData>.Instance.m_hp < Singleton<PlayerData>.Instance.m_base_hp);
		int points = met.ghostPoint;
		Play.Until(() => Player.Scene == "PVP_ResultUI");
		Assert.True(met.ghostPoint > points);
	}

	[Fact]
	public void FriendsLoadAddDeleteAndShare()
	{
		Play.Server.Create("k-Pal", "Pal");
		Play.Server.Create("k-Ace", "Ace");
		Play.Server.Create("k-Friendly", "Friendly").follows["k-Ace"] = new[] { 3, 1 };
		string me = Play.ToMain("Friendly");
		Play.Tap("UI/MainUI", "OnFriendBtn");
		Play.Until(() => Play.Shows("UI/FollowUI/grid/001/name: Ace"));
		Assert.Contains("UI/FollowUI/grid/001/rate: 75%", Player.Show());

		Play.Tap("UI/FollowUI/m_Input", "OnInput", "Pal");
		Play.Tap("UI/FollowUI", "OnFind");
		Play.Until(() => Play.Shows("Add Pal as a friend?"));
		Yes();
		Play.Until(() => Play.Shows("Pal is now your friend."));
		Assert.Contains("UI/FollowUI/grid/002/name: Pal", Player.Show());
		Assert.True(Play.Server.Get(me).follows.ContainsKey("k-Pal"));

		Play.Tap("UI/FollowUI/grid/001", "OnSelectItem");
		Play.Tap("UI/FollowUI", "OnDelete");
		Yes();
		Play.Until(() => Play.Shows("Ace was removed from your friends."));
		Assert.False(Play.Server.Get(me).follows.ContainsKey("k-Ace"));
		Assert.Contains("UI/FollowUI/followCount: 1/20", Player.Show());

		Play.Tap("UI/FollowUI", "OnShare");
		Assert.Contains(log, l => l.StartsWith("Android: shareText(Friendly : "));
	}

	// A friend battle through the friend waiting room: cancelled while waiting, then met with the friend; the
	// result against this friend, and a rematch.
	[Fact]
	public void FriendBattle()
	{
		Play.Server.Create("k-Buddy", "Buddy");
		Play.Server.Create("k-Challenger", "Challenger").follows["k-Buddy"] = new int[2];
		string me = Play.ToMain("Challenger");
		Peer peer = Connect("Buddy");
		Play.Tap("UI/MainUI", "OnFriendBtn");
		Play.Until(() => Play.Shows("UI/FollowUI/grid/001/name: Buddy"));
		Play.Tap("UI/FollowUI/grid/001", "OnSelectItem");
		Play.Tap("UI/FollowUI", "OnFight");
		Play.Until(() => Player.Scene == "WaitingRoomFriend");
		Play.Tap("UI/WaitingRoomFriend", "OnGoMain");
		Play.Until(() => Player.Scene == "MainUI");

		peer.C2S.ReqeustFollowBattleLobby(HostID.HostID_Server, Ctx, peer.Guid, me);
		Play.Tap("UI/MainUI", "OnFriendBtn");
		Play.Tap("UI/FollowUI/grid/001", "OnSelectItem");
		Play.Tap("UI/FollowUI", "OnFight");
		Until(peer, () => Player.Scene == "VsUI");
		Until(peer, () => Player.Scene == "Battle" && Play.Shows("UI/PlayUI/m_EnemyNameLabel: Buddy"));
		Assert.Equal(PlayUI.PLAY_TYPE.FOLLOW, PlayUI.m_playType);
		Round(peer, 1);
		LoseMatch(peer, 1);
		Until(peer, () => Player.Scene == "Follow_ResultUI" && Play.Shows("m_labelLoseUp"));
		Assert.Equal(new[] { 0, 1 }, Play.Server.Get(me).follows["k-Buddy"]);
		Assert.Equal(1, Singleton<FollowTable>.Instance.followList["k-Buddy"].lose);

		peer.C2S.ReqeustFollowBattleLobby(HostID.HostID_Server, Ctx, peer.Guid, me);
		Play.Tap("UI/ResultUI_Follow", "OnReMatch");
		Until(peer, () => Player.Scene == "VsUI");
		Round(peer, 3);
		peer.Net.Disconnect();
	}

	// A name no player holds, a friend already listed, and a full list are refused; nothing is added.
	[Fact]
	public void FriendSearchRefusals()
	{
		Play.Server.Create("k-Ace", "Ace");
		Play.Server.Create("k-Pal", "Pal");
		GameServer.Record r = Play.Server.Create("k-Crowded", "Crowded");
		r.follows["k-Ace"] = new int[2];
		Play.ToMain("Crowded");
		Play.Tap("UI/MainUI", "OnFriendBtn");
		Play.Until(() => Play.Shows("UI/FollowUI/grid/001/name: Ace"));
		foreach ((string name, string refusal) in new[] { ("Nobody", "There is no player named Nobody."), ("Ace", "Ace is already your friend."), ("Pal", "Your friend list is full.") })
		{
			if (name == "Pal") for (int i = r.follows.Count; i < 20; i++) r.follows["k-gone" + i] = new int[2];
			Play.Tap("UI/FollowUI/m_Input", "OnInput", name);
			Play.Tap("UI/FollowUI", "OnFind");
			Play.Until(() => Play.Shows(refusal));
			Play.Tap("UI/prefabMessageBox", "OnClose");
			Engine.RunSeconds(1);
		}
		Assert.Contains("UI/FollowUI/followCount: 1/20", Player.Show());
		Assert.Equal(20, r.follows.Count);
	}
}
