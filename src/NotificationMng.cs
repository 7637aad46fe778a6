/*
 * Schedules local notifications on Android by calling a method on the current Unity player
 * activity. GetInstance finds the component in the scene. Init must run before
 * RegisterNotification, because RegisterNotification calls the activity that Init caches.
 */
using UnityEngine;

public class NotificationMng : MonoBehaviour
{	
	private static AndroidJavaObject _activity;
	private static AndroidJavaClass jc;
	private static NotificationMng instance;
	
	public static NotificationMng GetInstance() {
		if(!instance) {
			instance = FindObjectOfType(typeof (NotificationMng)) as NotificationMng;
			if (!instance) {
				Debug.LogError ("There needs to be one active NotificationMng script on a GameObject in your scene.");
			}
		}
		return instance;
	}

	public void Init() {
		jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		#pragma warning disable 0618,0472
		_activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
	}

	public void RegisterNotification(string ticker, string title, string message, long time) {
		
		string msg = "RegisterNotification : " + ticker;
		Util.CustomLog (msg);
		
		// Scales time by 1000 before handing it to the activity, so 60 becomes 60000.
		time = time * 1000;
		_activity.Call ("RegisterNotification", ticker, title, message, time);
	}
}
