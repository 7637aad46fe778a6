using UnityEngine;
using Xunit;

// Start-up, sign-in, login and the new player's way in.
public class StartTests
{
	[Fact]
	public void TitleLoadsEveryDocumentThenWaitsForTouch()
	{
		Play.Boot();
		Play.Until(() => Play.Shows("m_LoadingLabel: 47%"), 600);  // 7 of the 16 documents (progress steps of 1/15)
		Assert.DoesNotContain("m_TouchLabel", Player.Show());
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel: TOUCH TO CONTINUE"));
		Assert.Contains("m_LoadingLabel: 100%", Player.Show());
	}

	[Fact]
	public void KnownPlayerReachesMainWithTheServersWallet()
	{
		string id = Play.ToMain("Known");
		GameServer.Record r = Play.Server.Get(id);
		// Signed in as the configured id; the login server's check switched the game's connections to the game server.
		Assert.Equal(id, GooglePlayMng.GetInstance().m_googleID);
		Assert.Equal(Play.Server.GamePort, DBController.gameServerPort);
		Assert.Equal(r.gold, Singleton<ResouceDB>.Instance.m_gold);
		string screen = Player.Show();
		Assert.Contains("m_lbUserName: Known", screen);
		Assert.Contains("m_lbGold: " + Singleton<Util>.Instance.GetNumberFormat(r.gold), screen);
		Assert.Contains("m_lbCash: " + Singleton<Util>.Instance.GetNumberFormat(r.cash), screen);
	}

	// The account permission refused when asked: the game logs in with the device id, and a new device goes on to the tutorial.
	[Fact]
	public void RefusedAccountPermissionLogsInWithTheDeviceId()
	{
		Player.AccountGranted = false;
		try
		{
			string id = Play.BootAndTouch();
			Play.Until(() => Play.Shows("prefabMessageBox/m_Label: " + Singleton<StringMng>.Instance.Get(1144)));
			Play.Tap("UI/prefabMessageBox", "OnClose");
			Play.Until(() => GooglePlayMng.GetInstance().m_googleID == "device-" + id, 600);
			Play.Until(() => Player.Scene == "CartoonUI");
		}
		finally { Player.AccountGranted = true; }
	}

	static void Talk(string shown)
	{
		Play.Until(() => Play.Shows("m_TalkBox/Label: " + shown), 600);
		Play.Tap("UI/TutorialMng", "OnNext");
	}

	static void Name(string name, string refused)
	{
		Play.Tap("UI/CartoonUI/m_NameInput/m_Input", "OnInput", name);
		Play.Tap("UI/CartoonUI", "OnNameOK");
		if (refused == null) return;
		Play.Until(() => Play.Shows("UI/prefabMessageBox/m_Label: " + refused));
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Play.Until(() => !Play.Shows("prefabMessageBox") && Play.Shows("UI/CartoonUI/m_NameInput/m_Input"));
	}

	[Fact]
	public void NewPlayerPlaysTheTutorialThenRegistersAndGetsTheReward()
	{
		string id = Play.BootAndTouch();
		Play.Until(() => Player.Scene == "CartoonUI");
		Engine.Frame();  // the scene's first frame shows the first page
		Play.Tap("UI/CartoonUI", "OnNext");
		Play.Tap("UI/CartoonUI", "OnNext");
		Play.Until(() => Player.Scene == "Battle");
		Assert.True(Singleton<PlayData>.Instance.m_bIsTutorial);

		// Assembly by touch: the guided pairs, each joined part taking the result's name.
		Talk("A rival wants a duel!");
		Talk("Touch two glowing parts");
		Assert.False(Player.Touch("PartsMng/103"));  // not a guided part: its collider is off
		foreach (int[] j in new[] { new[] { 101, 102, 201 }, new[] { 201, 103, 202 }, new[] { 202, 104, 203 }, new[] { 203, 105, 204 }, new[] { 204, 106, 205 }, new[] { 205, 107, 206 } })
		{
			Assert.True(Player.Touch("PartsMng/" + j[0]) && Player.Touch("PartsMng/" + j[1]));
			Play.Until(() => Engine.FindByPath("PartsMng/" + j[2]) != null, 600);
			if (j[2] == 201) Talk("Good! Keep joining");
		}
		Talk("Your gun is ready. Load a bullet!");
		Play.Until(() => Engine.FindByPath("UI/PlayMng/m_BulletLoad").activeInHierarchy, 600);
		Play.Tap("UI/PlayMng/m_BulletLoad", "OnClick");
		Talk("Aim at the target and shoot!");
		// Aim (the animation event starts the markers) and fire when a marker is on the target, until the enemy falls.
		for (int shot = 0; shot < 10 && Singleton<EnemyData>.Instance.m_hp > 0; shot++)
		{
			Play.Until(() => Engine.FindByPath("UI/TargetMng/m_SpriteTarget").activeInHierarchy &&
				Vector3.Distance(Engine.FindByPath("UI/TargetMng/Marker0").transform.localPosition, Vector3.zero) < 5, 600);
			Play.Tap("UI/TargetMng/m_SpriteTarget", "OnClick");
		}
		Talk("You won the duel!");

		// Name entry: too short, a banned word and a taken nickname are refused with their messages.
		Play.Until(() => Play.Shows("m_TalkLabel: Welcome, stranger. What is your name?"));
		Name("A", "The name must be at least 2 characters.");
		Name("TheAdmin", "That name cannot be used.");
		Play.Server.Create("k-Taken", "Taken");
		Name("Taken", "This name is already taken.");
		Name("Newcomer", null);
		Play.Until(() => Play.Shows("m_TalkLabel: Now you are a real duelist!"));
		Assert.Equal("Newcomer", Play.Server.Get(id).name);
		Play.Tap("UI/CartoonUI", "OnNext");
		Play.Until(() => Player.Scene == "MainUI" && Play.Shows("m_lbUserName: Newcomer"));
		Assert.Contains("prefabMessageBoxResource/m_Label: Tutorial complete! Here is your reward.", Player.Show());
		Assert.True(Engine.FindByPath("UI/HomeUI/m_alramMail").activeInHierarchy);
	}

	[Fact]
	public void OutdatedClientGetsTheUpdateBoxAndLeaves()
	{
		Play.Server.Version = "1.0.1";
		try
		{
			Play.BootAndTouch();
			Play.Until(() => Play.Shows("m_Label: A new version is available."));
			Play.Tap("UI/prefabMessageBox", "OnClose");
			Play.Until(() => Engine.QuitRequested, 600);
			Assert.Equal("Title", Player.Scene);
		}
		finally { Play.Server.Version = null; }
	}

	[Fact]
	public void ClosedServerTellsTheErrorAndExits()
	{
		Play.Server.Check = 1;
		try
		{
			Play.BootAndTouch();
			Play.Until(() => Play.Shows("m_Label: A server error occurred."));
			Play.Tap("UI/prefabMessageBox", "OnClose");
			Play.Until(() => Engine.QuitRequested, 600);
			Assert.Null(GooglePlayMng.GetInstance().m_googleID);  // never signed in
		}
		finally { Play.Server.Check = 0; }
	}

	// No login server at its port: the failed join shows the error, and its OK goes back to Title.
	[Fact]
	public void UnreachableServerTellsTheErrorAndRestarts()
	{
		Play.Boot();
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel"));
		var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		free.Start();
		ushort port = (ushort)((System.Net.IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		System.Array.Fill((ushort[])typeof(DBController).GetField("serverLoginPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(DBController.GetInstance()), port);
		Play.Tap("UI/Title", "OnTouch");
		Play.Until(() => Play.Shows("m_Label: A server error occurred. The game will restart."), 600);
		Play.Tap("UI/prefabMessageBox", "OnClose");
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel"), 600);
	}
}
