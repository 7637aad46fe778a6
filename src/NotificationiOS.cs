/*
 * Offers the same notification calls as on Android, but with empty bodies.
 */
using UnityEngine;

public class NotificationiOS : Singleton<NotificationiOS>
{
	public void Init() {}		
	public void RegisterNotification(string ticker, string title, string message, long time) {}
}
