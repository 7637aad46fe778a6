// Stands in for the NAS offer-wall SDK: the wall holds no offers, and a point query answers 0 to the handler object.
using UnityEngine;

namespace Nas
{
	public class Plugin
	{
		static Plugin instance;
		string handlerName;

		public static Plugin Instance { get { return instance ?? (instance = new Plugin()); } }

		public void init(bool testMode, string userData, string handlerName)
		{
			this.handlerName = handlerName;
			Debug.Log("Nas: init user=" + userData + " handler=" + handlerName + (testMode ? " (test mode)" : ""));
		}

		public void open(string userData) { Debug.Log("Nas: offer wall opened for " + userData + " (no offers)"); }

		public void getUserPoint()
		{
			Debug.Log("Nas: user point 0");
			GameObject handler = string.IsNullOrEmpty(handlerName) ? null : GameObject.Find(handlerName);
			if (handler) handler.SendMessage("OnGetUserPoint", "0", SendMessageOptions.DontRequireReceiver);
		}
	}
}
