using UnityEngine;

/// <summary>
/// Login by device id (like iOS's vendor id) for users who come in without a Google account.
/// A stored id is used when there is one, so the same device comes in as the same account.
/// </summary>
public class IosMng : MonoBehaviour
{
	const string VENDER_KEY = "VENDER_ID";

	static IosMng instance;

	public static IosMng GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(IosMng)) as IosMng;
			if (!instance)
				Debug.LogError("There needs to be one active IosMng script on a GameObject in your scene.");
		}
		return instance;
	}

	/// <summary>Switches the login id to the device id (called before Title.Login).</summary>
	public void SetVenderID()
	{
		string venderID = PlayerPrefs.GetString(VENDER_KEY, SystemInfo.deviceUniqueIdentifier);
		GooglePlayMng.GetInstance().SetGuid(venderID);
	}

	/// <summary>On sign-up in review mode, keeps the signed-up id on the device.</summary>
	public void SaveVender()
	{
		PlayerPrefs.SetString(VENDER_KEY, GooglePlayMng.GetInstance().m_googleID);
		PlayerPrefs.Save();
	}
}
