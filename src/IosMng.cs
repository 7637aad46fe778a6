using UnityEngine;

/// <summary>
/// 구글 계정 없이 들어오는 유저의 기기 id (iOS 의 vendor id 에 해당) 로그인.
/// 저장해 둔 id 가 있으면 그것을 쓰므로 같은 기기는 같은 계정으로 들어온다.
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

	/// <summary>로그인 id 를 기기 id 로 바꾼다 (Title.Login 전에 부른다).</summary>
	public void SetVenderID()
	{
		string venderID = PlayerPrefs.GetString(VENDER_KEY, SystemInfo.deviceUniqueIdentifier);
		GooglePlayMng.GetInstance().SetGuid(venderID);
	}

	/// <summary>검수 모드에서 가입할 때, 가입한 id 를 기기에 남긴다.</summary>
	public void SaveVender()
	{
		PlayerPrefs.SetString(VENDER_KEY, GooglePlayMng.GetInstance().m_googleID);
		PlayerPrefs.Save();
	}
}
