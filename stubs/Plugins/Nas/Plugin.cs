// Stands in for the NAS offer-wall SDK: an opened wall completes one offer worth OFFER_POINTS points (a setting,
// default 7), and a point query hands the points not yet claimed to the handler object's requestReward.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nas
{
	public class Plugin
	{
		static Plugin instance;
		string handlerName, user;
		readonly Dictionary<string, int> unclaimed = new Dictionary<string, int>();   // user -> points earned, not yet claimed

		public static int OfferPoints = int.TryParse(Environment.GetEnvironmentVariable("OFFER_POINTS"), out int p) ? p : 7;

		public static Plugin Instance { get { return instance ?? (instance = new Plugin()); } }

		public void init(bool testMode, string userData, string handlerName)
		{
			this.handlerName = handlerName;
			user = userData;
			Debug.Log("Nas: init user=" + userData + " handler=" + handlerName + (testMode ? " (test mode)" : ""));
		}

		public void open(string userData)
		{
			unclaimed[userData] = (unclaimed.TryGetValue(userData, out int n) ? n : 0) + OfferPoints;
			Debug.Log("Nas: offer wall opened for " + userData + ", one offer completed: " + OfferPoints + " points");
		}

		public void getUserPoint()
		{
			int points = user != null && unclaimed.TryGetValue(user, out int n) ? n : 0;
			Debug.Log("Nas: user point " + points);
			GameObject handler = string.IsNullOrEmpty(handlerName) ? null : GameObject.Find(handlerName);
			if (points <= 0 || !handler) return;
			unclaimed.Remove(user);
			handler.SendMessage("requestReward", points);
		}
	}
}
