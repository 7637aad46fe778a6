/*
 * At startup it forces DocsRoot to the saved interface language, or on first run it records the
 * device language, and it reads the saved value back for comparison.
 */
using UnityEngine;
using DocsPin;

public class DocsPinSetting : MonoBehaviour {

	public DocsRoot root;
	
	void Awake()
	{
		if (PlayerPrefs.HasKey("Language"))
		{
			root.GetComponent<DocsRoot>().useForceLang = true;
			SystemLanguage lan =  (SystemLanguage)System.Enum.Parse(typeof(SystemLanguage), PlayerPrefs.GetString("Language"));
			root.GetComponent<DocsRoot>().forceLang = lan;
		}
		else
		{
			SaveLanguage(Application.systemLanguage);
		}
	}

	public static bool CheckSame(SystemLanguage lan)
	{
		// Enum.Parse throws if the "Language" key is missing or holds an unknown name, so call
		// these only after Awake has stored a value.
		SystemLanguage systemLan = (SystemLanguage)System.Enum.Parse(typeof(SystemLanguage), PlayerPrefs.GetString("Language"));
		if (lan == systemLan)
		{
			return true;
		}
		return false;
	}

	public static void SaveLanguage(SystemLanguage lan)
	{
		PlayerPrefs.SetString("Language", lan.ToString());
	}
	
	public static SystemLanguage GetCurLanguage()
	{
		return (SystemLanguage)System.Enum.Parse(typeof(SystemLanguage), PlayerPrefs.GetString("Language"));
	}

}
