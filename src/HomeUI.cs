/*
 * Builds and animates the home screen: the selected character's portrait and stats, the selected
 * gun's card, rank and win labels, the country flag, alert badges and the menu link buttons, all
 * read from shared singletons. Refresh redraws these from data and runs on enable and again on
 * Start, so the first activation draws twice. The character, info board and link buttons slide in
 * through _UI_PlayForward. ChangeUI slides them out, waits roughly for the tweens to finish, then
 * asks MainUI to open another screen. OnDisable snaps every tween back to its start so the next
 * enable replays from the beginning.
 */
using System.Collections;

using UnityEngine;

using UnityEngine.Advertisements;


public class HomeUI: MonoBehaviour
{
	public GameObject charPos;
	public GameObject charDummy;
	public GameObject InfoBoard;

	public UILabel m_labelChar;

	public UILabel m_labelRank;
	public UILabel m_labelRankPoint;

	public UILabel m_labelWinCount;
	public UILabel m_labelTotalWins;

	public UI2DSprite m_spriteGun;
	public UISprite m_spriteGunFrame;
	public UILabel m_labelGunName;
	public UILabel m_labelGunLevel;
	public UILabel m_labelGunDamage;
	
	public UI2DSprite m_spriteCountry;

	public UILabel m_labelCharLv;
	public UILabel m_labelCharHP;

	public UILabel m_CharInfoText;
	public UILabel m_GunInfoText;

	/// <summary>
	/// Badge objects whose visibility SetAlram sets from achievement, mail and status flags each
	/// time the screen is enabled.
	/// </summary>
	public GameObject m_alramAchieve;
	public GameObject m_alramMail;
	public GameObject m_alramStatus;

	private GameObject m_charImage;
	
	public GameObject m_HomeTalkBox;
	/// <summary>
	/// Counts taps on the gun. Even values play the cocking sound and odd values play the fire
	/// sound, and OnDisable resets it to 0.
	/// </summary>
	private int nFireSoundStep= 0;

	/// <summary>
	/// Slide-in tweens for the menu buttons. Null entries are skipped by the tween loops, but
	/// OnEnable uses index 2 and AbleGoldAds uses index 0, so those two must be set.
	/// </summary>
	public TweenPosition[] m_LinkButtons;
	/// <summary>
	/// Index of the next home dialog line. It cycles 0, 1, 2.
	/// </summary>
	private int nTalkIndex = 0;

	/// <summary>
	/// Set in OnEnable, so it points at the most recently enabled home screen.
	/// </summary>
	public static HomeUI Instance = null;

    /// <summary>
    /// Polled and cleared by Update.
    /// </summary>
    public static bool REFRESH = false;

	/// <summary>
	/// Hides the info board until Start shows it. On a 3:4 resolution the board is shrunk to 80%
	/// and its tween endpoints are moved to match. OnDisable is then called by hand so every tween
	/// starts sampled at its beginning and disabled.
	/// </summary>
	void Awake()
	{
		InfoBoard.SetActive(false);
		if( GameMng.bResolution34 == true){
			InfoBoard.transform.localScale *= 0.8f;
			InfoBoard.GetComponent<TweenPosition>().from.y = -35;
			InfoBoard.GetComponent<TweenPosition>().to.x = 84.4f;
			InfoBoard.GetComponent<TweenPosition>().to.y = -35;
		}
		OnDisable();
	}

	// Use this for initialization
	IEnumerator Start()
	{
		Refresh ();
		
		// Two end-of-frame waits pass before the info board is shown, so the board appears only
		// after the content drawn by Refresh.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		
		InfoBoard.SetActive (true);
	}
	
	public void UpdateCountryFlag()
	{
		UpdateCountryFlag (m_spriteCountry, Singleton< PlayData >.Instance.nationalCode);
	}
	
	/// <summary>
	/// Missing, empty or "kp" codes show the unknown flag. Any other code loads "Image/Country/"
	/// plus the code, and if no sprite comes back it falls back to the unknown flag too.
	/// </summary>
	public static void UpdateCountryFlag(UI2DSprite sprite, string strNational)
	{
		if(strNational == null || strNational.Equals(string.Empty) || strNational.Equals("kp"))
		{
			sprite.sprite2D = PrefabCacheMng.InstantiateSprite("Image/Country/unknown", "unknown");
		}
		else
		{
			sprite.sprite2D = PrefabCacheMng.InstantiateSprite(Singleton< StringMng >.Instance.Sum("Image/Country/", strNational), strNational);
			if(sprite.sprite2D == null)
			{
				sprite.sprite2D = PrefabCacheMng.InstantiateSprite("Image/Country/unknown", "unknown");
			}
		}
	}	

	/// <summary>
	/// SetChar and SetLabel finish at once. The gun card is a coroutine, so its image and size
	/// settle a few frames later.
	/// </summary>
	void Refresh()
	{
		SetChar ();
		SetLabel ();

		StartCoroutine (SetGunInpo ());
		
		UpdateCountryFlag ();
	}

	/// <summary>
	/// Starts the character, info board and link-button tweens one frame apart, giving a staggered
	/// slide-in. Each tween is rewound with ResetToBeginning after PlayForward, so it replays from
	/// the start even if it has already run.
	/// </summary>
	IEnumerator _UI_PlayForward()
	{
		yield return new WaitForEndOfFrame();
		charPos.GetComponent<TweenPosition>().PlayForward();
		charPos.GetComponent<TweenPosition>().enabled = true;
		charPos.GetComponent<TweenPosition>().ResetToBeginning();
		
		yield return new WaitForEndOfFrame();
		InfoBoard.GetComponent<TweenPosition>().PlayForward();
		InfoBoard.GetComponent<TweenPosition>().enabled = true;
		InfoBoard.GetComponent<TweenPosition>().ResetToBeginning();
		
		yield return new WaitForEndOfFrame();
		for(int i=0; i<m_LinkButtons.Length; i++)
		{
			TweenPosition twPos = m_LinkButtons[i];
			if(twPos != null)
			{
				twPos.PlayForward();
				twPos.enabled = true;
				twPos.ResetToBeginning();
			}
		}	
	}
	
	void OnDisable()
	{
		charPos.GetComponent<TweenPosition>().Sample (0f, false);
		charPos.GetComponent<TweenPosition>().enabled = false;
		
		InfoBoard.GetComponent<TweenPosition>().Sample (0f, false);
		InfoBoard.GetComponent<TweenPosition>().enabled = false;
		
		for(int i=0; i<m_LinkButtons.Length; i++)
		{
			TweenPosition twPos = m_LinkButtons[i];
			if(twPos != null)
			{
				twPos.Sample(0f, false);
				twPos.enabled = false;
			}
		}
		
		nFireSoundStep = 0;
	}
	/// <summary>
	/// Mirror of _UI_PlayForward with PlayReverse and no rewind, so each element slides back from
	/// wherever it currently sits.
	/// </summary>
	IEnumerator _UI_PlayReverse()
	{
		yield return new WaitForEndOfFrame();
		charPos.GetComponent<TweenPosition>().PlayReverse();
		charPos.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForEndOfFrame();
		InfoBoard.GetComponent<TweenPosition>().PlayReverse();
		InfoBoard.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForEndOfFrame();
		for(int i=0; i<m_LinkButtons.Length; i++)
		{
			TweenPosition twPos = m_LinkButtons[i];
			if(twPos != null)
			{
				twPos.PlayReverse();
				twPos.enabled = true;				
			}
		}						
	}
	
	/// <summary>
	/// Adds delay plus duration for the character tween and the info board tween, for example (0.1
	/// + 0.3) + (0.2 + 0.3) = 0.9 seconds. The link-button tweens and the two frames of staggering
	/// are not counted.
	/// </summary>
	private float _UI_PlayTime()
	{
		float delay = charPos.GetComponent<TweenPosition>().delay + charPos.GetComponent<TweenPosition>().duration;
		delay += InfoBoard.GetComponent<TweenPosition>().delay + InfoBoard.GetComponent<TweenPosition>().duration;
		return delay;
	}
	 
	 /// <summary>
	 /// Registers this as Instance, refreshes and plays the slide-in, updates the badges, hides any
	 /// open talk box, and sets the gold-ad button effect. Link button 2 gets a sprite chosen by
	 /// system language.
	 /// </summary>
	 void OnEnable()
	{
		 Instance = this;
		StartCoroutine(EnableAni());
		SetAlram();
		
		m_HomeTalkBox.SetActive(false);
		
		AbleGoldAds();

		if(Application.systemLanguage == SystemLanguage.Korean)
			m_LinkButtons[2].gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_home_UI_0012";
		else
			m_LinkButtons[2].gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_home_UI_0014";
	}

	/// <summary>
	/// Shows the "Effect" child of link button 0 only while the ads service reports a gold ad as
	/// available.
	/// </summary>
	public void AbleGoldAds() {
		if (UnityAds.GetInstance().AbleGoldAds () == true) {
			m_LinkButtons[0].transform.FindChild ("Effect").gameObject.SetActive(true);
		}
		else {		
			m_LinkButtons[0].transform.FindChild ("Effect").gameObject.SetActive(false);
		}
		return;
	}

	public void OnRecord()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.OPTION) );
	}
	
	/// <summary>
	/// Stores this object in GameMng.UpdateCountryFlagGO before opening the flag picker as a
	/// sibling of this screen. The prefab's own local scale is kept across the reparent and it is
	/// centred.
	/// </summary>
	public void ShowChangeCountry()
	{
		GameMng.UpdateCountryFlagGO = gameObject;
		
		GameObject go = PrefabCacheMng.Instantiate( "Prefab/UI/FlagChangeUI", "FlagChangeUI");
		Vector3 scale = go.transform.localScale;
		go.transform.parent = this.transform.parent;
		go.transform.localScale = scale;
		go.transform.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Tap sequence: step 0 plays the cock sound, 1 plays the fire sound and shakes the character,
	/// 2 plays the cock sound again, and so on. The gun sprite's tween restarts on every tap.
	/// </summary>
	public void PlaySoundGunFire()
	{
		if(nFireSoundStep % 2 == 0)
		{
			SoundMng.sharedManager.PlaySound( Singleton<PlayerData>.Instance.selectGun.sound_cock );
		}
		else
		{
			SoundMng.sharedManager.PlaySound( Singleton<PlayerData>.Instance.selectGun.sound_fire );
			
			StartCoroutine( ShakeCharacter() );
		}
		
		m_spriteGun.GetComponent<UITweener>().enabled = true;
		m_spriteGun.GetComponent<UITweener>().ResetToBeginning();
		m_spriteGun.GetComponent<UITweener>().PlayForward();
		
		nFireSoundStep++;
	}
	
	/// <summary>
	/// The shake starts 0.06 seconds after the fire sound.
	/// </summary>
	IEnumerator ShakeCharacter()
	{
		yield return new WaitForSeconds(0.06f);
		charDummy.GetComponent<UITweener>().enabled = true;
		charDummy.GetComponent<UITweener>().ResetToBeginning();
		charDummy.GetComponent<UITweener>().PlayForward();
	}
	
	public void SetAlram()
	{
		if( Singleton< AchieveTable >.Instance.HaveNew()){
			m_alramAchieve.SetActive( true );
		}
		else{
			m_alramAchieve.SetActive( false );
		}
		
		m_alramMail.SetActive( Singleton< ResouceDB >.Instance.m_bMail );
		m_alramStatus.SetActive( Singleton<StatusMng>.Instance.remainFlag );
	}
	
	IEnumerator EnableAni()
	{
		Refresh();
		yield return StartCoroutine(_UI_PlayForward());
	}
	
	/// <summary>
	/// The index moves on before the empty check, so an empty line is skipped silently and the next
	/// tap tries the following index. After index 2 it wraps back to 0.
	/// </summary>
	public void OnCharatorTalk()
	{
		string dialog = Singleton<CharacterTable>.Instance.GetMainDialog(Singleton< ResouceDB >.Instance.m_charID, this.nTalkIndex);
		
		this.nTalkIndex++;
		if(this.nTalkIndex >= 3)
		{
			this.nTalkIndex = 0;
		}
		
		if(dialog.Equals(string.Empty))
		{
			return;
		}
		
		m_HomeTalkBox.transform.FindChild("Label").GetComponent<UILabel>().text = dialog;
		m_HomeTalkBox.SetActive(true);
		m_HomeTalkBox.GetComponent<UITweener>().enabled = true;
		m_HomeTalkBox.GetComponent<UITweener>().ResetToBeginning();
		m_HomeTalkBox.GetComponent<UITweener>().PlayForward();
	}
	
	/// <summary>
	/// Disables the tween as well as hiding the box, so OnCharatorTalk must re-enable and rewind
	/// it.
	/// </summary>
	public void TalkEnd()
	{
		m_HomeTalkBox.SetActive(false);
		m_HomeTalkBox.GetComponent<UITweener>().enabled = false;
	}
	
	void SetLabel()
	{
		m_labelRank.text = RankColor.GetRankColorText(Singleton<ResouceDB>.Instance.m_rank);
		m_labelRankPoint.text = Singleton<Util>.Instance.GetNumberFormat( Singleton<ResouceDB>.Instance.m_rankPoint);
		m_labelWinCount.text = Singleton<Util>.Instance.GetNumberFormat( Singleton<ResouceDB>.Instance.m_wins);
		m_labelTotalWins.text = Singleton<Util>.Instance.GetNumberFormat( Singleton<ResouceDB>.Instance.m_totalWins);
	}

    void Update()
    {
        // A static flag lets other screens ask for a level, HP and damage redraw without holding a
        // reference. Only these labels are updated, then the flag is cleared.
        if(REFRESH == true)
        {
            CharacterTable.CharcterData cData = Singleton<CharacterTable>.Instance.GetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
            int lv = Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<PlayerData>.Instance.SelectChar.m_charID);
            m_labelCharLv.text =  string.Format("Lv {0}", lv);
            m_labelCharHP.text = string.Format("HP {0}" , cData.GetTotalHP( lv ));

            m_labelGunLevel.text = string.Format("Lv {0}", Singleton<GunTable>.Instance.GetGunLevel(Singleton<PlayerData>.Instance.selectGun.m_gunID));
            m_labelGunDamage.text = Singleton<StringMng>.Instance.Get(1150, Singleton<PlayerData>.Instance.selectGun.GetTotalMyDamage());

            REFRESH = false;
        }
    }

	/// <summary>
	/// Destroys the previous portrait before loading one for the current character ID, so only one
	/// is ever parented under charDummy. The prefab's local scale and position are saved before
	/// reparenting and written back afterward, and depth 4 is set on its widget.
	/// </summary>
	void SetChar()
	{
		if( m_charImage != null )
			Destroy(m_charImage);
		
		string path = Singleton<StringMng>.Instance.Sum("Prefab/MainUICharacter/Character", Singleton<PlayerData>.Instance.SelectChar.m_charID) ;; 
		m_charImage = PrefabCacheMng.Instantiate( path, path);
		
		Vector3 scale = m_charImage.transform.localScale;
		Vector3 position = m_charImage.transform.localPosition;
		
		m_charImage.transform.parent = charDummy.transform;
		m_charImage.transform.localScale = scale;
		m_charImage.transform.localPosition = position;
		
		m_charImage.GetComponent<UIWidget>().depth = 4;
	
		m_labelChar.text = Singleton<PlayerData>.Instance.SelectChar.m_name;
		
		CharacterTable.CharcterData cData = Singleton<CharacterTable>.Instance.GetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID);
		int lv = Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<PlayerData>.Instance.SelectChar.m_charID);
		
		m_labelCharLv.text =  string.Format("Lv {0}", lv);
		m_labelCharHP.text = string.Format("HP {0}" , cData.GetTotalHP( lv ));
		
		// The debug description is shown only when the server type is not the live server. Its
		// text is still filled in either way.
		if(GameMng.GetInstance().serverType == DBController.ServerType.LiveSever){
			m_CharInfoText.gameObject.SetActive( false );
		}
		else{
			m_CharInfoText.gameObject.SetActive( true );
		}
		m_CharInfoText.text = cData.GetDesc( true );
	}
	
	/// <summary>
	/// Text labels fill at once. The sprite is loaded after one fixed-update wait and made pixel
	/// perfect, with any mirrored x scale forced positive. Its size is read only after a second
	/// wait.
	/// </summary>
	IEnumerator SetGunInpo()
	{
		m_labelGunName.text = Singleton<PlayerData>.Instance.selectGun.m_name;
		m_labelGunLevel.text = string.Format("Lv {0}" , Singleton<GunTable>.Instance.GetGunLevel(Singleton<PlayerData>.Instance.selectGun.m_gunID));
		m_labelGunDamage.text = Singleton<StringMng>.Instance.Get(1150, Singleton<PlayerData>.Instance.selectGun.GetTotalMyDamage());

		yield return new WaitForFixedUpdate();
		
		m_spriteGun.sprite2D = PrefabCacheMng.InstantiateSprite (Singleton<PlayerData>.Instance.selectGunParts.GetLastPartsImagePath (Singleton<PlayerData>.Instance.selectGun.m_gunID.ToString()), Singleton<PlayerData>.Instance.selectGun.GetGunImageName ());
		
		m_spriteGun.MakePixelPerfect ();
		Vector3 scale = m_spriteGun.transform.localScale;
		scale.x = Mathf.Abs( scale.x );
		m_spriteGun.transform.localScale = scale;
		
		// The gun image is fitted to 80% of the frame width while keeping its aspect. For example,
		// frame 200 gives 160, and a sprite of 320 by 100 gives a ratio of 0.5, so it becomes 160
		// by 50.
		float fSize = m_spriteGunFrame.width * 0.8f;
		
		yield return new WaitForFixedUpdate();
		
		float ratio = fSize / m_spriteGun.width;
		m_spriteGun.width = (int)fSize;
		m_spriteGun.height = (int)((float)m_spriteGun.height * (float)ratio);
		
		if(GameMng.GetInstance().serverType == DBController.ServerType.LiveSever){
			m_GunInfoText.gameObject.SetActive( false );
		}
		else{
			m_GunInfoText.gameObject.SetActive( true );
		}
		m_GunInfoText.text = Singleton<PlayerData>.Instance.selectGun.GetGunInpo( true );
	}
	
	public void OnGunChange()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.GUNCHANGE) );
	}
	
	public void OnCharChange()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.CHARCHANGE) );
	}
	
	public void OnStatChange()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.STATUS) );
	}
	
	public void OnAchieve()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.ACHIEVE) );
	}
	
	public void OnIcon()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.ICON) );
	}
	
	/// <summary>
	/// Runs the reverse tweens in parallel and waits for the time from _UI_PlayTime before
	/// switching screens. NONE plays only the slide-out.
	/// </summary>
	IEnumerator ChangeUI(MainUI.UITYPE type)
	{
		StartCoroutine(_UI_PlayReverse());
		yield return new WaitForSeconds(_UI_PlayTime());
		
		if(type != MainUI.UITYPE.NONE)
		{
			MainUI.GetInstance().GoChild(type);
		}
		yield return null;
	}
	
	/// <summary>
	/// Slides the home screen out with no screen switch, while the gift list request is sent
	/// immediately.
	/// </summary>
	public void OnMail()
	{
		StartCoroutine( ChangeUI(MainUI.UITYPE.NONE) );
		
		UserRequestController.GetInstance().GiftList();	
	}

	public void OnFreeGold()
	{
		UnityAds.GetInstance ().ChcekGoldAds();
	}

	public void OnAttendanceUI()
	{
		MainUI.GetInstance().ShowAttendanceCheckUI();
	}

	public void OnOfferWall()
	{
		OfferWallMng.GetInstance().OnShowWindow();
	}
	
	public void OnStatInfo()
	{
	}
	
	public void OnCommunity()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
			GameMng.GetInstance().ShowURL("http://community.example/cafe", false);
		else
			GameMng.GetInstance().ShowURL("https://social.example/game-page", false);
	}
	
	/// <summary>
	/// The upgrade dialogs use the IDs stored in ResouceDB, not the PlayerData selections that the
	/// labels show.
	/// </summary>
	public void ShowGunUpgradeUI()
	{
		GameMng.GetInstance().ShowGunLevelUpUI(Singleton< ResouceDB >.Instance.m_gunID);
	}
	public void ShowCharUpgradeUI()
	{
		GameMng.GetInstance().ShowCharLevelUpUI(Singleton< ResouceDB >.Instance.m_charID);
	}
	
	public void ShowHotTimeNotice()
	{
		GameMng.GetInstance().ShowMessageBoxOK("[BCFF00]UTC/GMT +9[-]\n\n1st Time [00DFFF]01:00~03:00[-]\n2nd Time [00DFFF]12:00~14:00[-]\n3rd Time [00DFFF]19:00~21:00[-]\n\n[FF4F00]GOLD x2\nRP POINT x2[-]");
	}
}
