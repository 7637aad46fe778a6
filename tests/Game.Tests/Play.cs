using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps static state across scenes, as in Unity: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the Player does, against the server stand-in in-process on free loopback ports.
public static class Play
{
	static GameServer.Server server;
	static int players;

	public static GameServer.Server Server
	{
		get
		{
			if (server == null)
			{
				server = new GameServer.Server(Path.Combine(AppContext.BaseDirectory, "Docs"));
				server.PairDelay = 0.2;
				server.Start(0, 0);
			}
			return server;
		}
	}

	static List<(FieldInfo field, object value)> statics;

	// A fresh engine and data folder, then Title, for a new player id (or the one given). Like a new launch, the
	// game's static fields (singletons too) go back to the values they had before the first boot.
	public static string Boot(string id = null)
	{
		Engine.Reset();
		IEnumerable<Type> types = typeof(GameMng).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters);
		types = types.Concat(types.Where(t => t.BaseType != null && t.BaseType.IsGenericType &&
			t.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>)).Select(t => t.BaseType).ToList());
		if (statics == null)
			statics = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();
		foreach (var s in statics) s.field.SetValue(null, s.value);
		id = id ?? "p" + (++players) + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", id);
		Directory.CreateDirectory(dir);
		((System.Collections.Stack)typeof(UiBase).GetField("m_objStack", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();  // the same stack object
		Player.Boot(dir, id, "127.0.0.1", Server.LoginPort);
		return id;
	}

	// Frames until the condition holds; fails the test at the cap.
	public static void Until(Func<bool> condition, int maxFrames = 20000)
	{
		Assert.True(Engine.RunUntil(condition, maxFrames), "condition not reached; screen:\n" + Player.Show());
	}

	public static void Tap(string path, string method, string arg = null)
	{
		Assert.True(Player.Tap(path, method, arg), "no object " + path);
		Engine.Frame();
	}

	public static bool Shows(string text) { return Player.Show().Contains(text); }

	// A known player (name given) from Title to the main screen.
	public static string ToMain(string name)
	{
		string id = "k-" + name;
		if (Server.Get(id) == null) Server.Create(id, name);
		BootAndTouch(id);
		Until(() => Player.Scene == "MainUI" && Shows(name));
		return id;
	}

	// A start (id: a known player's, else a new one) up to the touch on Title's screen.
	public static string BootAndTouch(string id = null)
	{
		id = Boot(id);
		Until(() => Shows("UI/Title/m_TouchLabel"));
		Tap("UI/Title", "OnTouch");
		return id;
	}
}
