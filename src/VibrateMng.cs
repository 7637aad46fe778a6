/*
 * Keeps vibration on or off according to a stored preference. On Android it asks the Android
 * manager to vibrate for a length chosen by the event type.
 */
using UnityEngine;

public class VibrateMng : Singleton<VibrateMng> {

	public enum TimeType
	{
		AssemFail,
		Shoot,
		Death,
	}

	public static bool bVIBRATOR;

	public void Init()
	{
		if( PlayerPrefs.HasKey( "Vibrate" ) )
		{
			if( PlayerPrefs.GetInt("Vibrate") == 1 )
				bVIBRATOR = true;
			else
				bVIBRATOR = false;
		}
		else
		{
			// A missing key means vibration defaults to on, and that setting is saved at once.
			bVIBRATOR = true;
			Save ();
		}
	}

	public void Save()
	{
		if( bVIBRATOR )
			PlayerPrefs.SetInt( "Vibrate", 1 );
		else
			PlayerPrefs.SetInt( "Vibrate", 0 );		
	}

	public void Run( TimeType type )
	{
		if( bVIBRATOR )
		{
			if( Application.platform == RuntimePlatform.Android )
			{
				int time_vi = 0;
				
				switch( type )
				{
				case TimeType.AssemFail:
					time_vi = 100;
					break;
				case TimeType.Shoot:
					time_vi = 100;
					break;
				case TimeType.Death:
					time_vi = 500;
					break;
				}
				
				// Sends the duration as a string, so a Death event passes "500".
				AndroidMng.GetInstance().CallVibrate( time_vi.ToString() );
			}
			else if( Application.platform == RuntimePlatform.IPhonePlayer )
			{
				
			}
		}
	}
}
