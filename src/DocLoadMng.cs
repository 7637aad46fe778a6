/*
 * Finds the scene's one loader component, fetches named documents from DocsRoot and drives the
 * title screen's progress bar. When document loading ends, onLoadEnd starts LoadDataAll, which
 * fills each game table singleton in turn, advancing the title's progress once per table with a
 * short pause between, and then enables touch on the title. A language change is saved to
 * PlayerPrefs under "Language" and reloads every document.
 */
using UnityEngine;
using System.Collections;
using DocsPin;

public class DocLoadMng : MonoBehaviour
{
	/// <summary>
	/// Each name's ToString() is the document name passed to DocsRoot.findData, so entries must
	/// match document names exactly. Max names no document; LoadDataAll uses it as a count of 16.
	/// </summary>
	public enum DATAFILES{
		stringtable,
		PartsTable,
		AiTable,
		TutorialTalk,
		Banword,
		GunTable,
		CharacterTable,
		LetterTable,
		ShopTable,
		AchieveTable,
		CommonData,
		PurchaseTable,
		GradeTable,
		CountryTable,
		GunUpgradeTable,
		CharacterUpgradeTable,
		Max,
	}

	static DocLoadMng instance = null;

	bool bIsLoaded = false;

	/// <summary>
	/// Caches the first DocLoadMng found in the scene. If none exists it logs and returns null, so
	/// a chained call such as GetInstance().LoadData throws NullReferenceException.
	/// </summary>
	public static DocLoadMng GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(DocLoadMng)) as DocLoadMng;
			if (!instance)
				Debug.LogError("There needs to be one active DocLoadMng script on a GameObject in your scene.");
		}
		return instance;
	}
	
	public DocsData LoadData(DATAFILES data)
	{
		// Returns the document named after the enum value, or logs and returns null when DocsRoot
		// has none; the table loaders shown check the result before reading rows.
		DocsData docData = DocsRoot.findData(data.ToString());
		if (docData)
		{
			return docData;
		}
		else
		{
			Debug.LogError(data.ToString() + "_load error");
		}

		return null;
	}
	
	public void ChangeLanguage(SystemLanguage language)
	{
		// Saving first means DocsPinSetting.Awake forces the same language on the next start.
		PlayerPrefs.SetString("Language", language.ToString());
		DocsRoot.reloadAll(language);
		Debug.Log("ChangeLanguage to " + language.ToString());
	}
	
	IEnumerator LoadDataAll()
	{
		// On the first run, 16 tables load in order, each followed by one LoadingAdd and a 0.0625
		// s wait, so the bar advances 16 steps.
		if (!bIsLoaded)
		{
			GooglePlayMng.GetInstance().Init();
			float waitTime = 0.0625f;
			Singleton<StringMng>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<ConstData>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<GunTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<PartsTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<CharacterTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<AiTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<TutorialDialogueTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<BanwordData>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<MailTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<ShopTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<AchieveTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<Purchase>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<GradeTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<CountryTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<GunUpgradeTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			yield return new WaitForSeconds(waitTime);
			Singleton<CharacterUpgradeTable>.Instance.LoadData();
			Title.GetInstance().LoadingAdd();
			// The flag is set before touch is enabled, so any later run of this coroutine takes
			// the replay branch.
			bIsLoaded = true;
			Title.GetInstance().EnableTouch();
		}
		else
		{
			float waitTime = 0.0625f;
			// DATAFILES.Max is 16, which matches the 16 LoadingAdd calls of the first run, so the
			// bar fills the same way without reloading anything.
			for (int i = 0; i < (int)(DATAFILES.Max); i++)
			{
				yield return new WaitForSeconds(waitTime);
				Title.GetInstance().LoadingAdd();
			}
			Title.GetInstance().EnableTouch();
		}
	}

	public void onLoadStart(int totalCount, ArrayList files)
	{
		string allName = string.Empty;
		
		foreach (DocsData data in files)
		{
			allName = allName + data.documentName + ", ";
		}
		
		// The scroll maximum is totalCount - 1; for example, 16 documents give a maximum of 15.
		Title.GetInstance().SetScrollMax(totalCount - 1);
	}
	
	public void onLoading(int totalCount, int index, DocsData loadedFile, DocsData willLoadFile)
	{
		string loadedFileName = "NULL";
		if(loadedFile != null)
		{
			loadedFileName = loadedFile.documentName;
		}
		
		string willLoadFileName = "NULL";
		if(willLoadFile != null)
		{
			willLoadFileName = willLoadFile.documentName;
		}
	}

	public void onLoadEnd(int totalCount, ArrayList successFiles, ArrayList failFiles)
	{
		string allsuccessName = string.Empty;
		foreach (DocsData data in successFiles)
		{
			allsuccessName = allsuccessName + data.documentName + ", ";
		}
		
		string allfailsName = string.Empty;
		foreach (DocsData data in failFiles)
		{
			allfailsName = allfailsName + data.documentName + ", ";
		}
		
		// Table loading starts here, once document loading ends, whatever the fail list holds.
		StartCoroutine(LoadDataAll());
	}
}
