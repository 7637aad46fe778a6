// Stands in for the Google Play Games plugin: sign-in goes through the engine's Social.localUser; the token comes from its id.
using System;
using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform instance;
		static bool initialized;

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { initialized = true; }

		public static PlayGamesPlatform Activate()
		{
			if (!initialized) Debug.LogWarning("PlayGamesPlatform.Activate before InitializeInstance");
			return Instance;
		}

		// Empty until the local user has signed in; then a token derived from the player id.
		public string GetAccessToken()
		{
			return Social.localUser.authenticated ? "token-" + Social.localUser.id : "";
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("PlayGames: achievement " + achievementID + " progress " + progress);
			if (callback != null) callback(true);
		}
	}
}
