// Stands in for the Unity engine's player: settings, scene loading from the scene table, the frame loop, typed input and the text screen.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

// Also the tests' way into the game: Boot, then Engine.RunUntil, Tap and Show.
public static class Player
{
	// Settings: environment variables, loopback defaults. Host and Port are the login server's address.
	public static string Host = Env("GAME_HOST", "127.0.0.1");
	public static int Port = int.Parse(Env("LOGIN_PORT", "33336"));
	public static string PlayerId = Env("PLAYER_ID", "player1");
	public static string DataDir = Env("DATA_DIR", "data");
	public static bool PhoneGranted = Env("PHONE_PERMISSION", "GRANTED") == "GRANTED";
	public static bool AccountGranted = Env("ACCOUNT_PERMISSION", "GRANTED") == "GRANTED";
	public static SystemLanguage Language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), Env("LANGUAGE", "English"), true);
	// The build's server type (GameMng.serverType): SolvaLin_PC, or LiveSever for a live build that asks for its region.
	public static DBController.ServerType ServerType = (DBController.ServerType)Enum.Parse(typeof(DBController.ServerType), Env("SERVER_TYPE", "SolvaLin_PC"), true);

	// The scene loaded last.
	public static string Scene { get; private set; }

	static string Env(string name, string value)
	{
		string v = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(v) ? value : v;
	}

	// A fresh engine (every object gone) with these settings and the scene table, then the first scene "Splash".
	public static void Boot(string dataDir, string playerId, string host, int port)
	{
		DataDir = dataDir; PlayerId = playerId; Host = host; Port = port;
		Engine.DataFolder = dataDir;
		Engine.PlayerId = playerId;
		Engine.Language = Language;
		Engine.PhoneGranted = PhoneGranted;
		Engine.AccountGranted = AccountGranted;
		Engine.Reset();  // also reads the PlayerPrefs of the data folder
		Engine.SceneLoader = name => { Scene = name; Scenes.Build(name); };
		Engine.Prefabs = Scenes.Prefabs;
		Engine.LoadScene("Splash");
	}

	// What a touch on an NGUI button does: the method sent to the object found by name or path.
	public static bool Tap(string path, string method, string arg = null)
	{
		GameObject go = Find(path);
		if (go == null) return false;
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled) { Debug.Log("Player: " + path + " is disabled"); return false; }
		BoxCollider[] box = go.GetComponents<BoxCollider>();  // NGUI's touch area: hidden or switched off, nothing is touched
		if (!go.activeInHierarchy || box.Length > 0 && !box.Any(c => c.enabled)) { Debug.Log("Player: " + path + " is not touchable now"); return false; }
		// A number goes to a method that takes an int (typed input is text).
		int n;
		bool num = int.TryParse(arg, out n) && go.GetComponents<MonoBehaviour>().Any(c => c.GetType().GetMethods(System.Reflection.BindingFlags.Instance
			| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Any(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(int)));
		if (arg == null) go.SendMessage(method);
		else if (num) go.SendMessage(method, n);
		else go.SendMessage(method, arg);
		return true;
	}

	// An EasyTouch touch start and up on the object; EasyTouch picks only an active object with an enabled collider.
	public static bool Touch(string path)
	{
		GameObject go = Find(path);
		if (go == null) return false;
		if (!go.activeInHierarchy || !go.GetComponents<Collider>().Any(c => c.enabled)) { Debug.Log("Player: " + path + " is not touchable now"); return false; }
		EasyTouch.Touch(go);
		return true;
	}

	// The text screen: the scene, then every active label's text with its object's path.
	public static string Show()
	{
		StringBuilder s = new StringBuilder("scene " + Scene + "\n");
		foreach (GameObject go in Engine.AllObjects())
			if (go.activeInHierarchy)
				foreach (UILabel l in go.GetComponents<UILabel>())
					if (l.enabled && l.text.Length > 0)
						s.Append(Engine.PathOf(go)).Append(": ").Append(l.text.Replace("\n", " | ")).Append('\n');
		return s.ToString();
	}

	static GameObject Find(string path)
	{
		GameObject go = Engine.FindByPath(path);
		if (go == null) Debug.LogWarning("Player: no object " + path);
		return go;
	}

	// One typed command; `wait` sets the frames to run before the next one.
	static void Run(string line, ref int wait)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float sec;
		switch (w.Length == 0 ? "" : w[0])
		{
			case "": break;
			case "tap" when w.Length >= 3: Tap(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
			case "touch" when w.Length == 2: Touch(w[1]); break;
			case "back": Engine.PressKey(KeyCode.Escape); break;
			case "home": Engine.Pause(true); break;
			case "resume": Engine.Pause(false); break;
			case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out sec):
				wait = (int)(sec * 60); break;
			case "show": Console.Write(Show()); break;
			case "quit": Application.Quit(); break;
			default: Console.WriteLine("commands: tap OBJECT METHOD [ARG] | touch OBJECT | back | home | resume | wait SECONDS | show | quit"); break;
		}
	}

	// Frames at 60 per second of real time until Application.Quit (none while the app is in the background); one typed command between two frames.
	static void Main()
	{
		Boot(DataDir, PlayerId, Host, Port);
		ConcurrentQueue<string> input = new ConcurrentQueue<string>();
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) input.Enqueue(line);
			input.Enqueue("quit");
		}) { IsBackground = true }.Start();
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		long frames = 0;
		int wait = 0;
		string cmd;
		while (!Engine.QuitRequested)
		{
			if (wait > 0) wait--;
			else if (input.TryDequeue(out cmd)) Run(cmd, ref wait);
			if (!Engine.Paused) Engine.Frame();
			long ahead = ++frames * 1000 / 60 - clock.ElapsedMilliseconds;
			if (ahead > 0) Thread.Sleep((int)ahead);
		}
	}
}
