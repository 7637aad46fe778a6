/*
 * An options screen that shows the toggles for music, sound effects, vibration and push, a
 * language picker, a country flag, and buttons that open other windows. OnEnable reads the saved
 * state into the paired ON/OFF toggles. Each toggle handler changes one value and then calls
 * OnApply, which saves all the settings together. A language change goes through OnChangeLangauage
 * and SaveLanguage, asks for confirmation in a YES/NO message box, and on YES the ChangeLanguage
 * method saves the language and restarts the game.
 */
using UnityEngine;
using System;

public class OptionUI : MonoBehaviour {
	static OptionUI instance;

	public GameObject 	CouponBtn;
	
	bool 		bBGM = false;
	bool 		bSOUND = false;
	bool 		bPUSH = false;
	
	public UIToggle BGM_ON;
	public UIToggle BGM_OFF;
	
	public UIToggle VIBRATOR_ON;
	public UIToggle VIBRATOR_OFF;
	
	public UIToggle SOUND_ON;
	public UIToggle SOUND_OFF;
	
	public UIToggle PUSH_ON;
	public UIToggle PUSH_OFF;
	
	public UILabel 	langagueLabel;
	public UIPopupList languagePopUP;

	/// <summary>
	/// The order of these names is the index used by SaveLanguage and SetCurLanguageLabel, so the
	/// three must change together. OnChangeLangauage finds a language by comparing the label text
	/// with these exact strings.
	/// </summary>
	private string[] languageArray = {"한국어","English","日本語", "中國語(簡體)" ,"Tiếng Việt" ,"ภาษาไทย"  ,"Português" ,"русский язык", "Española"};

	public GameObject NoticeUIPrefab;
	public GameObject CouponUIPrefab;
	public UI2DSprite CountryFlag = null;

	public GameObject Vibrator;
	public GameObject Bgm;
	public GameObject Sound;

	SystemLanguage selectLang;

	public static OptionUI GetInstance()
	{
		if(instance == null)
		{
			instance 	=	FindObjectOfType(typeof(OptionUI)) as OptionUI;
			if (instance == null)
				Debug.LogError ("There needs to be one active OptionUI script on a GameObject in your scene.");
		}
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		for(int i = 0; i < languageArray.Length; i++)
		{
			languagePopUP.AddItem(languageArray[i]);
		}
		UpdateCountryFlag();
		CouponBtn.SetActive(true);
	}
	
	public void UpdateCountryFlag()
	{
		HomeUI.UpdateCountryFlag(CountryFlag, Singleton<PlayData>.Instance.nationalCode);
	}
	
	/// <summary>
	/// When no Push key is saved, push counts as on. The music and sound toggles are set from the
	/// inverse of SoundMng's mute flags.
	/// </summary>
	void OnEnable() {
		if(PlayerPrefs.HasKey("Push"))
		{
			if(PlayerPrefs.GetInt("Push") == 1)
				bPUSH = true;
			else
				bPUSH = false;
		}
		else
			bPUSH = true;

		bBGM    	= !SoundMng.m_MuteBGM;
		BGM_ON.value	= bBGM;

		BGM_OFF.value	= !bBGM;
		bSOUND  	= !SoundMng.m_MuteSound;
		SOUND_ON.value	= bSOUND;
		SOUND_OFF.value	= !bSOUND;
		
		PUSH_ON.value	= bPUSH;
		PUSH_OFF.value	= !bPUSH;
		
		VIBRATOR_ON.value	= VibrateMng.bVIBRATOR;
		VIBRATOR_OFF.value	= !VibrateMng.bVIBRATOR;

		SetCurLanguageLabel();
		UpdateCountryFlag();
	}

	public void onBGM_ON() {
		bBGM = true;
		OnApply();
	}
	
	public void onBGM_OFF() {
		bBGM = false;
		OnApply();
	}
	
	public void onVIBRATOR_ON() {
		VibrateMng.bVIBRATOR = true;
		OnApply();
	}
	
	public void onVIBRATOR_OFF() 
	{
		VibrateMng.bVIBRATOR = false;
		OnApply();
	}
	
	public void onSOUND_ON() 
	{
		bSOUND = true;
		OnApply();
	}
	
	public void onSOUND_OFF() 
	{
		bSOUND = false;
		OnApply();
	}
	
	public void onPUSH_ON()
	{
		bPUSH = true;
		OnApply();
	}
	
	public void onPUSH_OFF()
	{
		bPUSH = false;
		OnApply();
	}

	/// <summary>
	/// Picks a notice page by the device's system language, Korean or Japanese, with English for
	/// every other language. It does not use the language chosen in this screen.
	/// </summary>
	public void OnNotice() {
		if(Application.systemLanguage == SystemLanguage.Korean)
			GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_kr.html", false);
		else if(Application.systemLanguage == SystemLanguage.Japanese)
			GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_jp.html", false);
		else
			GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_en.html", false);
	}

	public void OnCredits()
	{
	}
	
	public void OnChangeCountry() {
		// Stores this object on GameMng before the flag change window opens. The new window is
		// parented beside this screen, with its prefab scale kept.
		GameMng.UpdateCountryFlagGO = gameObject;
		GameObject flagChangeUI	=	PrefabCacheMng.Instantiate("Prefab/UI/FlagChangeUI", "FlagChangeUI");
		Vector3 sameScale	=	flagChangeUI.transform.localScale;
		flagChangeUI.transform.parent	=	transform.parent;
		flagChangeUI.transform.localScale	=	sameScale;
		flagChangeUI.transform.localPosition	=	Vector3.zero;
	}
	
	public void OnCoupon() {
		GameObject resultObj = NGUITools.AddChild(UICamera.mainCamera.gameObject, CouponUIPrefab);
		resultObj.SetActive(true);
	}
	
	public void OnRecord() {
		GameMng.GetInstance().ShowRecordUI();
	}
	
	public void OnFaceBook() 
	{
		GameMng.GetInstance().ShowURL("https://www.facebook.com/example-game-page/", false);
	}

	/// <summary>
	/// Every toggle writes all the settings: the mute flags are applied to SoundMng and saved,
	/// vibration is saved, and push is stored as 1 or 0 in PlayerPrefs.
	/// </summary>
	void OnApply() {
		SoundMng.m_MuteBGM		=	!bBGM;
		SoundMng.m_MuteSound	=	!bSOUND;
		SoundMng.sharedManager.ApplyMute();
		SoundMng.SaveData();

		Singleton<VibrateMng>.Instance.Save();

		if(bPUSH)
		{
			PlayerPrefs.SetInt("Push", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Push", 0);
		}
	}

	/// <summary>
	/// If the label text matches none of the names, nothing is saved.
	/// </summary>
	public void OnChangeLangauage()
	{
		for(int i = 0; i < languageArray.Length; i++)
		{
			if(langagueLabel.text.Equals(languageArray[i].ToString()))
			{
				SaveLanguage(i);
				break;
			}
		}
	}
	
	/// <summary>
	/// An index outside 0 to 8 falls back to Korean. Nothing is saved here: when the choice differs
	/// from the current language, a YES/NO box is shown that will call ChangeLanguage on this
	/// object by name. The label is then set back to the current language until the player
	/// confirms.
	/// </summary>
	void SaveLanguage(int langIndex)
	{
		switch(langIndex)
		{
		case 0:
			selectLang = SystemLanguage.Korean;
			break;
		case 1:
			selectLang = SystemLanguage.English;
			break;
		case 2:
			selectLang = SystemLanguage.Japanese;
			break;
		case 3:
			selectLang = SystemLanguage.Chinese;
			break;
		case 4:
			selectLang = SystemLanguage.Vietnamese;
			break;
		case 5:
			selectLang = SystemLanguage.Thai;
			break;
		case 6:
			selectLang = SystemLanguage.Portuguese;
			break;
		case 7:
			selectLang = SystemLanguage.Russian;
			break;
		case 8:
			selectLang = SystemLanguage.Spanish;
			break;
		default:
			selectLang = SystemLanguage.Korean;
			break;
		}
		if(DocsPinSetting.CheckSame(selectLang) == false)
		{
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1053), gameObject, "ChangeLanguage");
			SetCurLanguageLabel();
		}
	}
	
	//개발자 서버 바꾸기 팝업 띄우기.
	public void ShowServerSelectUI()
	{
		// The server select window opens only when the current server type is LiveSever; with any
		// other server type a fixed message box is shown instead.
		if(GameMng.GetInstance().serverType == DBController.ServerType.LiveSever)
			GameMng.GetInstance().ShowServerSelectUI();
		else
			GameMng.GetInstance().ShowMessageBoxOK("라이브 아니면 서버 못바꿈");
	}
	
	/// <summary>
	/// Reached only through the YES answer of the message box that SaveLanguage opens; selectLang
	/// still holds the language picked there.
	/// </summary>
	void ChangeLanguage()
	{
		DocsPinSetting.SaveLanguage(selectLang);
		GameMng.GetInstance().ReStart();
	}
	
	void SetCurLanguageLabel()
	{
		// A language outside the nine cases leaves the label text unchanged.
		SystemLanguage curLang = DocsPinSetting.GetCurLanguage();
		switch(curLang)
		{
		case SystemLanguage.Korean:
			langagueLabel.text = languageArray[0];
			break;
		case SystemLanguage.English:
			langagueLabel.text = languageArray[1];
			break;
		case SystemLanguage.Japanese:
			langagueLabel.text = languageArray[2];
			break;
		case SystemLanguage.Chinese:
			langagueLabel.text = languageArray[3];
			break;
		case SystemLanguage.Vietnamese:
			langagueLabel.text = languageArray[4];
			break;
		case SystemLanguage.Thai:
			langagueLabel.text = languageArray[5];
			break;
		case SystemLanguage.Portuguese:
			langagueLabel.text = languageArray[6];
			break;
		case SystemLanguage.Russian:
			langagueLabel.text = languageArray[7];
			break;
		case SystemLanguage.Spanish:
			langagueLabel.text = languageArray[8];
			break;
		default:
			break;
		}
	}
}
