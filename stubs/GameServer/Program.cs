// Plain stand-in for the game's login and game server: starts the server from its settings.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace GameServer
{
	// Settings (environment variables): SERVER_HOST (address handed out for the game server, 127.0.0.1),
	// LOGIN_PORT (33336), GAME_PORT (33340), DOCS_DIR (the Docs folder beside the assembly),
	// PAIR_DELAY (s, 2.5), SHOP_PERIOD (s between premium shop changes, 86400), VERIFY_MODE (1: login answers ios_check).
	// SERVER_VERSION: the current client version that login reports (default: the version the client sent).
	// SERVER_CHECK: the login check's server_check (0: open; otherwise closed, as in maintenance).
	// PLAYERS: known players to hold from the start, "id=Name,id=Name" (the records are kept in memory only).
	// Runs until killed or until stdin closes (stdin from /dev/null, as a background job has it, never closes).
	public static class Program
	{
		static string Setting(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		public static void Main(string[] args)
		{
			Server server = new Server(Setting("DOCS_DIR", Path.Combine(AppContext.BaseDirectory, "Docs")));
			server.Host = Setting("SERVER_HOST", "127.0.0.1");
			server.Version = Setting("SERVER_VERSION", null);
			server.Check = int.Parse(Setting("SERVER_CHECK", "0"));
			server.PairDelay = double.Parse(Setting("PAIR_DELAY", "2.5"), CultureInfo.InvariantCulture);
			server.ShopPeriod = int.Parse(Setting("SHOP_PERIOD", "86400"));
			server.VerifyMode = Setting("VERIFY_MODE", "") == "1";
			foreach (string p in Setting("PLAYERS", "").Split(',', StringSplitOptions.RemoveEmptyEntries))
				server.Create(p.Split('=')[0], p.Split('=')[1]);
			server.Start(int.Parse(Setting("LOGIN_PORT", "33336")), int.Parse(Setting("GAME_PORT", "33340")));
			if (new FileInfo("/proc/self/fd/0").LinkTarget == "/dev/null") Thread.Sleep(Timeout.Infinite);
			while (Console.In.ReadLine() != null) { }
			server.Stop();
		}
	}
}
