/*
 * Runs one battle scene. Awake loads the background and part sprites, Start sets enemy damage and
 * HP for the current play mode, and LateUpdate counts down a ready phase before the fight begins.
 * Player state moves forward through the enum order via SetState, which drops backward moves
 * unless forced, so assembling, bullet loading, targeting, shooting and death follow each other.
 * LateUpdate also watches network reachability, enemy disconnects and the per-mode clock, while a
 * coroutine animates HP bars from the shared PlayerData and EnemyData singletons. Skill and item
 * methods trigger ink and shake effects on either side and, in PVP and FOLLOW, send a battle
 * action.
 */
using UnityEngine;
using System.Collections;

public class PlayMng : MonoBehaviour {

    /// <summary>
    /// The numeric order of these values matters: SetState compares them with &lt; to refuse a
    /// return to an earlier phase.
    /// </summary>
    public enum PLAYER_STATE
    {
        READY = 0,
        ASSEMBLING,
        BULLET_LOADING,
        TARGETING,
        SHOOT,
        DEATH,
    }

    /// <summary>
    /// Seconds of TimeMng.m_readyTime the countdown lasts; LateUpdate splits it into bands above 1,
    /// above 2, and at or past 3 seconds.
    /// </summary>
    const float READY_TIME = 3.0f;

    //instance reference
    static PlayMng instance;

    public EasyTouch m_easyTouch;
    public UILabel m_TimeLabel;
    public UILabel m_TimeAttackLabel;
    public RoundToStart m_roundToStart;
    public GameObject m_BulletLoad;

    public GameObject m_BloodEffect;
    public GameObject m_CameraShake;
    public GameObject m_ItemCameraShake;
    public GameObject m_ExitButton;

    public Renderer m_BG;

    public UISprite m_myHP;
    public UILabel m_myHPLabel;
    public UISprite m_enemyHP;
    public UILabel m_enemyHPLabel;

    public GameObject m_EnemyDamageObject;
    public UILabel m_EnemyDamageTextLabel;

    public GameObject m_PlayerDamageObject;
    public UILabel m_PlayerDamageTextLabel;
    public ItemButoonUI m_skillButton1 = null;
    public ItemButoonUI m_skillButton2 = null;

    bool m_bIsReady;
    bool m_bIsGame;
    public bool m_bIsTimeAttackTime;
    public PLAYER_STATE m_playerState;

    static public Sprite GunParts_NonSelect;
    static public Sprite GunParts_Select;

    public GameObject m_EnemyBloodEffect = null;
    public GameObject m_MyBloodEffect = null;

    #region Communication
    bool bShowDisconnect = false;
    #endregion

    bool bDisconnectReturn = false;
    /// <summary>
    /// Finds the scene's PlayMng on the first call and caches it in the static field; if none is
    /// active it logs an error and returns null.
    /// </summary>
    public static PlayMng GetInstance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType(typeof(PlayMng)) as PlayMng;
            if (instance == null)
            {
                Debug.LogError("There needs to be one active PlayMng script on a GameObject in your scene.");
            }
        }

        return instance;
    }

     void Awake()
    {
        // UIVS.BGImageName serves as both the path suffix and the sprite name when the background
        // texture is loaded.
        m_BG.material.mainTexture = PrefabCacheMng.InstantiateSprite(string.Format("Image/Background/{0}", UIVS.BGImageName), UIVS.BGImageName).texture;
        GunParts_NonSelect  = PrefabCacheMng.InstantiateSprite("Image/Effects/parts_effect", "parts_effect");
        GunParts_Select = PrefabCacheMng.InstantiateSprite("Image/Effects/parts_effect2", "parts_effect2");

        // The loading indicator shown here for networked modes is hidden again in SetReady when
        // the round banner appears.
        if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
        {
            GameMng.GetInstance().ShowLoadingIndicator();
 
        }

        m_skillButton1.ButtonEnable(false);
        m_skillButton2.ButtonEnable(false);
    }

    /// <summary>
    /// Ignores a move to a lower-valued state unless bForced. For example, from TARGETING (3) a
    /// call with ASSEMBLING (1) is dropped, while an equal or higher value is applied.
    /// </summary>
    void SetState(PLAYER_STATE state, bool bForced = false)
    {
        if (bForced == false)
        {
            if (state < m_playerState)
            {
                return;
            }
        }

        Debug.LogWarningFormat("플레이어상태 전환 : {0}->{1}", m_playerState, state);
        m_playerState = state;
    }

    public PLAYER_STATE GetState()
    {
        return m_playerState;
    }
    public bool IsDeath()
    {
        if(m_playerState == PLAYER_STATE.DEATH)
        {
            return true;
        }
        return false;
    }

    public void InitGun()
    {
        EnemyMng.GetInstance().SetAi();
        PartsMng.GetInstance().InitGun();
    }

    public void StartBattle()
    {
        SetReady();
    }

    /// <summary>
    /// Restarts battle music, shows the round banner, zeroes the ready clock and unpauses TimeMng
    /// so LateUpdate's countdown can run. READY is forced, because after any earlier round the
    /// state would be higher and SetState would reject it.
    /// </summary>
    void SetReady()
    {

        SoundMng.sharedManager.StopMusic();
        SoundMng.sharedManager.PlayMusic("Battle", true);
        m_bIsReady = true;
        m_roundToStart.gameObject.SetActive(true);


		m_roundToStart.SetRound(Singleton<PlayData>.Instance.GetRound());
        TimeMng.m_readyTime = 0;
        
        SetState(PLAYER_STATE.READY, true);
        TimeMng.m_bPause = false;
		GameMng.GetInstance().HideLoadingIndicator();
    }

    /// <summary>
    /// Syncs player data, then sets the enemy's gun damage and HP by mode. HP is base plus
    /// per-level gain times level; for example, base 100, gain 10 and level 3 give 130.
    /// </summary>
    void InitHP()
    {
        Singleton<PlayerData>.Instance.SyncData();

        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
            PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST ||
            PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW
            )
        {
            Singleton<EnemyData>.Instance.SetGunDamage(GunTable.GetTotalGunDamageRound(
                Singleton<PvpData>.Instance.m_gunData.m_baseDamage,
                Singleton<PvpData>.Instance.m_gunData.m_levelup_damage,
                Singleton<PvpData>.Instance.GetEnemyGunLevel()));
            Singleton<EnemyData>.Instance.SetHP(
                Singleton<PvpData>.Instance.m_charData.m_base_hp +
                Singleton<PvpData>.Instance.m_charData.m_levelup_hp *
                Singleton<PvpData>.Instance.GetEnemyCharLevel());
        }
        else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE)
        {
            // Despite its name, nCharLevel holds the computed HP of the AI level's character, not
            // a level.
            int nCharLevel = Singleton<CharacterTable>.Instance.GetChar(Singleton<AiTable>.Instance.m_curLevelData.m_charID).m_base_hp +
                Singleton<CharacterTable>.Instance.GetChar(Singleton<AiTable>.Instance.m_curLevelData.m_charID).m_levelup_hp *
                Singleton<AiTable>.Instance.m_curLevelData.m_charLevel;

            int nGunDemage = GunTable.GetTotalGunDamageRound(
                Singleton<GunTable>.Instance.GetGun(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID).m_baseDamage,
                Singleton<GunTable>.Instance.GetGun(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID).m_levelup_damage,
                Singleton<AiTable>.Instance.m_curLevelData.m_gunLevel);

            Singleton<EnemyData>.Instance.SetGunDamage(nGunDemage);
            Singleton<EnemyData>.Instance.SetHP(nCharLevel);
        }
        else
        {
            // Modes other than PVP, GHOST, FOLLOW and PVE use a fixed 50 damage and 50 hp.
            Singleton<EnemyData>.Instance.SetGunDamage(50);
            Singleton<EnemyData>.Instance.SetHP(50);
        }
    }

    /// <summary>
    /// InitHP has to run first, since the enemy fill ratio below reads the HP it sets.
    /// </summary>
    void Start()
    {
        InitHP();

        m_myHP.fillAmount = (float)Singleton<PlayerData>.Instance.m_hp / (float)Singleton<PlayerData>.Instance.m_base_hp;
        m_enemyHP.fillAmount = (float)Singleton<EnemyData>.Instance.m_hp / (float)Singleton<EnemyData>.Instance.m_base_hp;

        m_ExitButton.SetActive(false);
        // With a duration of 0 the HP coroutine skips its loop, so this call only writes the two
        // HP labels; the fills were already set just above.
        UpdateHP(0);

        m_skillButton1.gameObject.SetActive(false);
        m_skillButton2.gameObject.SetActive(false);

    }

    /// <summary>
    /// Every child tweener is reset before playing, so a repeated hit replays the pop-up from its
    /// start. The label shows the damage with a minus sign: 25 becomes "-25".
    /// </summary>
    public void ShowEnemyDamageText(int nDamage)
    {
        UITweener[] tweeners = m_EnemyDamageObject.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweeners.Length; ++i)
        {
            tweeners[i].ResetToBeginning();
            tweeners[i].PlayForward();
        }

        m_EnemyDamageTextLabel.text = string.Format("-{0}", nDamage);
        m_EnemyDamageObject.SetActive(true);

    }

    public void ShowPlayerDamageText(int nDamage)
    {
        UITweener[] tweeners = m_PlayerDamageObject.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweeners.Length; ++i)
        {
            tweeners[i].ResetToBeginning();
            tweeners[i].PlayForward();
        }

        m_PlayerDamageTextLabel.text = string.Format("-{0}", nDamage);
        m_PlayerDamageObject.SetActive(true);

    }

	/// <summary>
	/// Called once from LateUpdate when the ready countdown finishes. It zeroes play time, enables
	/// touch, starts the enemy process and moves to ASSEMBLING before both sides begin their ready
	/// actions.
	/// </summary>
	void GameStart()
    {
        TimeMng.m_playTime = 0;
        m_bIsGame = true;

        EnableEasyTouch();
        EnemyMng.GetInstance().RunProcess();

        SetState(PLAYER_STATE.ASSEMBLING);

        PartsMng.GetInstance().SetHelp(true);

        if (Singleton<PlayData>.Instance.m_bIsTutorial == true)
        {
            TutorialMng.GetInstance().ShowDialLogue();
        }

        PartsMng.GetInstance().StartReadyAction();
        EnemyMng.GetInstance().StartReadyAction();
    }

    public void UpdateHP(float fDuration)
    {
        // MINI and TIMEATTACK keep no HP bars, so no coroutine starts for them.
        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI || PlayUI.m_playType == PlayUI.PLAY_TYPE.TIMEATTACK)
        {
            return;
        }
        StartCoroutine(HP(fDuration));
    }
    /// <summary>
    /// Sets both labels at once, then moves each bar from its current fill toward hp/base_hp over
    /// fDuration. It reads Time.realtimeSinceStartup, which is not affected by Time.timeScale.
    /// Mathf.Lerp clamps t to 1, so the final pass lands exactly on the target ratio.
    /// </summary>
    IEnumerator HP(float fDuration)
    {
        float fMyHPSize = ((float)Singleton<PlayerData>.Instance.m_hp / (float)Singleton<PlayerData>.Instance.m_base_hp);
        float fEnemyHPSize = ((float)Singleton<EnemyData>.Instance.m_hp / (float)Singleton<EnemyData>.Instance.m_base_hp);

        m_myHPLabel.text = string.Format("{0}", Singleton<PlayerData>.Instance.m_hp);
        m_enemyHPLabel.text = string.Format("{0}", Singleton<EnemyData>.Instance.m_hp);

        float fSrcHP1 = m_myHP.fillAmount;
        float fSrcHP2 = m_enemyHP.fillAmount;


        float fTime = 0;
        float fdelta = Time.realtimeSinceStartup;
        while (fTime < fDuration)
        {
            fTime += (Time.realtimeSinceStartup - fdelta);
            m_myHP.fillAmount = Mathf.Lerp(fSrcHP1, fMyHPSize, (fTime / fDuration));
            m_enemyHP.fillAmount = Mathf.Lerp(fSrcHP2, fEnemyHPSize, (fTime / fDuration));
            yield return null;
        }
    }

	/// <summary>
	/// Named as the OK callback in ShowMessageBoxOK. Setting bShowDisconnect stops LateUpdate from
	/// reopening the box before GoMainAndDisconnect is sent to GameMng's object.
	/// </summary>
	void OnDisconnectOKPress()
	{
        bShowDisconnect = true;
		GameMng.GetInstance().gameObject.SendMessage("GoMainAndDisconnect");
	}
    
    void LateUpdate()
    {


        // Once a disconnect is flagged, every frame returns here, so the countdown and clock stop
        // updating. The message box is requested each frame until OK is pressed.
        if (bDisconnectReturn == true)
        {
            if (bShowDisconnect == false)
            {
				GameMng.GetInstance().ShowMessageBoxOK(
					Singleton<StringMng>.Instance.Get(1152),
					gameObject, "OnDisconnectOKPress");
            }
            return;
        }

        // Only modes other than MINI and TIMEATTACK check reachability and opponent disconnects.
        if (PlayUI.m_playType != PlayUI.PLAY_TYPE.MINI && PlayUI.m_playType != PlayUI.PLAY_TYPE.TIMEATTACK)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                // StopTimer and DisableEasyTouch act only under their own HP conditions; the flag
                // set next is what redirects later frames to the disconnect box.
                StopTimer();
                DisableEasyTouch();
                bDisconnectReturn = true;
                DBController.GetInstance().Disconnect();

                return;
            }

         
            if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
            {
                if (DBController.GetInstance().m_isEnemyDisconnect == true)
                {
                    EnemyMng.GetInstance().ShowDisConnectUI();
                }
            }
        }
       

 
        // Bands are tested from the highest down, so each frame hits at most one. For example, a
        // ready time of 1.5 shows "ready" in PVP/FOLLOW, 2.4 shows start and, outside the
        // tutorial, the exit button, and 3.0 starts the game.
        if (m_bIsReady)
        {
            if (TimeMng.m_readyTime >= READY_TIME)
            {
                m_bIsReady = false;
                m_roundToStart.gameObject.SetActive(false);
                GameStart();
            }
            else if (TimeMng.m_readyTime > (READY_TIME - 1.0f))
            {
                m_roundToStart.SetStart();
                if (!Singleton<PlayData>.Instance.m_bIsTutorial)
                {
                    m_ExitButton.SetActive(true);
                }
            }
            else if (TimeMng.m_readyTime > (READY_TIME - 2.0f))
            {
                if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
                    PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
                {
                    m_roundToStart.SetReady();
                }
            }
        }

        if (m_bIsGame)
        {
            // Time attack shows elapsed play time on the attack label and blanks the main label.
            if (m_bIsTimeAttackTime)
            {
                m_TimeLabel.text = string.Empty;
                m_TimeAttackLabel.text = Singleton<Util>.Instance.GetTimeformat(TimeMng.m_playTime);
            }
            else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI)
            {
                m_TimeAttackLabel.text = Singleton<PlayerData>.Instance.miniGameShootCount.ToString();

                if((Singleton<ConstData>.Instance.MiniGame_LimitTime - TimeMng.m_playTime) <= 0)
                {
                    StopTimer();
                    m_bIsGame = false;
                    TimeMng.m_bPause = true;
                    TargetMng.GetInstance().HideAll();
                    m_TimeLabel.text = Singleton<Util>.Instance.GetTimeformat(0);
                    PlayUI.GetInstance().SuccessAction();                 
                }
                else
                {
                    m_TimeLabel.text = Singleton<Util>.Instance.GetTimeformat(Singleton<ConstData>.Instance.MiniGame_LimitTime - TimeMng.m_playTime);
                }

            }           
            else
            {
                m_TimeLabel.text = Singleton<Util>.Instance.GetTimeformat(TimeMng.m_playTime);
            }

        }
    }

    /// <summary>
    /// Does nothing while both sides still have HP above zero.
    /// </summary>
    public void StopTimer()
    {
        if (Singleton<EnemyData>.Instance.m_hp <= 0 || Singleton<PlayerData>.Instance.m_hp <= 0)
        {
            m_bIsGame = false;
            TimeMng.m_bPause = true;
        }
    }

    /// <summary>
    /// Touch is turned off only once the player's HP is at or below zero. Calls from BullentLoad
    /// and Targeting therefore leave input on while the player lives.
    /// </summary>
    public void DisableEasyTouch()
    {
        if (Singleton<PlayerData>.Instance.m_hp > 0)
        {
            return;
        }

        m_easyTouch.enable = false;
    }

    public void EnableEasyTouch()
    {
        m_easyTouch.enable = true;
    }

    /// <summary>
    /// BullentLoad is scheduled by name after 0.4 seconds, and CancleBulletLoad cancels that same
    /// name, so the two strings must stay matched with the method.
    /// </summary>
    public void EndAssemble()
    {
        m_ExitButton.SetActive(false);
        SetState(PLAYER_STATE.BULLET_LOADING);
        Invoke("BullentLoad", 0.4f);
    }

    public void CancleBulletLoad()
    {
        CancelInvoke("BullentLoad");
        m_BulletLoad.SetActive(false);
    }
    /// <summary>
    /// Shows the bullet-load panel and lets it set up its part images.
    /// </summary>
    public void BullentLoad()
    {
        m_BulletLoad.SetActive(true);
        m_BulletLoad.GetComponent<BulletLoadMng>().InitPartsImage();
        DisableEasyTouch();
    }

    /// <summary>
    /// Moves to TARGETING, then hands control to the child FireButton to aim at the enemy.
    /// </summary>
    public void Targeting()
    {
        SetState(PLAYER_STATE.TARGETING);
        DisableEasyTouch();
        ShowEnemy();
    }

    public void ShowEnemy()
    {
		transform.GetComponentInChildren<FireButton>().Targeting();
    }

    /// <summary>
    /// Handles an enemy hit. While the player still has HP it only plays feedback: vibration, the
    /// mode's fire sound, a bullet drop after 0.5 seconds, and blood. After that it returns early.
    /// </summary>
    public void PlayerDeath()
    {
        if (Singleton<PlayerData>.Instance.m_hp > 0)
        {      
            Singleton<VibrateMng>.Instance.Run(VibrateMng.TimeType.Shoot);

            // The enemy's fire sound comes from the PvP gun data in PVP and GHOST and from the AI
            // level's gun in PVE. Other modes play no fire sound.
            if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
                PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST)
            {
                Singleton<PvpData>.Instance.m_gunData.PlaySound_Fire();
            }
            else if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE)
            {
                Singleton<GunTable>.Instance.GetGun(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID).PlaySound_Fire();
            }


            SoundMng.sharedManager.PlaySoundDelay("Bullet_Drop", 0.5f);

            ShowBlood();
            return;
        }

        // From here the player's HP is zero or below, so the clock stops and touch, finger and
        // arrow helpers are shut off.
        StopTimer();
        DisableEasyTouch();
        HelperMng.GetInstance().DisableFinger();
        TutorialMng.GetInstance().EnableBulletLoadArrow(false);

        // Cleanup depends on the phase at death. READY and DEATH match no case. Only TARGETING and
        // SHOOT also tell PlayUI about the death. DEATH is set after the switch, so the switch
        // still sees the earlier phase.
        switch(m_playerState)
        {
            case PLAYER_STATE.ASSEMBLING:
                ShowBlood();
                break;
            case PLAYER_STATE.BULLET_LOADING:
                ShowBlood();
                CancleBulletLoad();
                break;
            case PLAYER_STATE.TARGETING:
            case PLAYER_STATE.SHOOT:
                CancleBulletLoad();
                ShowBlood();
                PlayUI.GetInstance().PlayerDeath();
                break;
        }

        SoundMng.sharedManager.StopMusic();
        Singleton<GunTable>.Instance.RunShootFire();
        SetState(PLAYER_STATE.DEATH);
        Singleton<VibrateMng>.Instance.Run(VibrateMng.TimeType.Death);
    }
    void ShowBlood()
    {
        StartCoroutine(ShowBloodCo());
    }
    /// <summary>
    /// Returns at once if the effect is already showing, so overlapping hits don't restart it.
    /// </summary>
    IEnumerator ShowBloodCo()
    {
        if (m_BloodEffect.activeSelf == true)
        {
            yield break;
        }

        m_BloodEffect.SetActive(true);
        m_BloodEffect.gameObject.GetComponent<Animator>().enabled = true;
        ShakeCam();

        // fLength starts as the length of the layer-0 clip info array, not a clip duration. It is
        // then scaled: with one entry, the effect stays 0.7 seconds while alive and 2 seconds
        // after death.
        float fLength = m_BloodEffect.gameObject.GetComponent<Animator>().GetCurrentAnimatorClipInfo(0).Length;
        if (Singleton<PlayerData>.Instance.m_hp > 0)
        {
            fLength *= 0.7f;
        }
        else
        {
            fLength *= 2.0f;
        }

        yield return new WaitForSeconds(fLength);
        HideBlood();
        if (Singleton<PlayerData>.Instance.m_hp > 0)
        {
            yield break;
        }

        // After the death effect, the round fails if FireButton reports the camera moving;
        // otherwise control returns to targeting the enemy.
        if (FireButton.m_bIsCameraMoving)
        {
            PlayUI.GetInstance().FailAction();
        }
        else
        {
            GetInstance().ShowEnemy();
        }
    }

    public void HideBlood()
    {
        m_BloodEffect.gameObject.GetComponent<Animator>().enabled = false;
        m_BloodEffect.SetActive(false);
    }

    /// <summary>
    /// When the enemy has no HP left, the music stops, the enemy AI switches to DEATH and the clock
    /// stops, since StopTimer's condition now holds. The shot proceeds either way.
    /// </summary>
    public void Fire()
    {
        if (Singleton<EnemyData>.Instance.m_hp <= 0)
            {
            SoundMng.sharedManager.StopMusic();
            EnemyMng.GetInstance().SetState(EnemyMng.AI_ACTION_STATE.DEATH);
            StopTimer();
        }

        SetState(PLAYER_STATE.SHOOT);
        PlayUI.GetInstance().ReadyFight();

        ShakeCam();

        if (Singleton<PlayData>.Instance.m_bIsTutorial)
        {
            TutorialMng.GetInstance().EnableTargetArrow(false);
        }
    }

    /// <summary>
    /// Disables this button and, if the other skill is unused, blocks it for 2 seconds. In
    /// networked modes it sends action code 11. If the player is still assembling, ink also shows
    /// on the enemy side.
    /// </summary>
    public void Skill1Use()
    {
        m_skillButton1.ButtonEnable(false);
        m_skillButton1.EnableSkillUseEffect(true);
        m_skillButton1.UseSkill();

        if (m_skillButton2.bUse == false)
        {
            m_skillButton2.DisableButton(2.0f);
        }

        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
             PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
        {
            Singleton<DBControllerRefer>.Instance.SendBattleAction(
                11, 0.0f, 0.0f);

            if (m_playerState == PLAYER_STATE.ASSEMBLING)
            {
                EnemyItemShowInk();
            }
        }
    }

    /// <summary>
    /// Mirrors Skill1Use with code 12. During assembling it shows the enemy shake guide colour
    /// instead of ink.
    /// </summary>
    public void Skill2Use()
    {
        m_skillButton2.ButtonEnable(false);
        m_skillButton2.EnableSkillUseEffect(true);
        m_skillButton2.UseSkill();

        if (m_skillButton1.bUse == false)
        {
            m_skillButton1.DisableButton(2.0f);
        }

        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
             PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
        {
            Singleton<DBControllerRefer>.Instance.SendBattleAction(
                12, 0.0f, 0.0f);
            if (m_playerState == PLAYER_STATE.ASSEMBLING)
            {
                EnemyMng.GetInstance().EnemyShowItemShakeGuideColor();
            }
        }
    }


    public void ShakeCam()
    {
        m_CameraShake.SetActive(true);
    }

    /// <summary>
    /// Turns on the enemy-side ink effect and restarts all its tweeners from the beginning.
    /// </summary>
    void EnemyItemShowInk()
    {
        m_EnemyBloodEffect.SetActive(true);

        UITweener[] tweeners = m_EnemyBloodEffect.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweeners.Length; ++i)
        {
            tweeners[i].ResetToBeginning();
            tweeners[i].PlayForward();
        }
    }

    /// <summary>
    /// Type 0 applies ink and type 1 a shake guide colour to the player's side; other values do
    /// nothing.
    /// </summary>
    public void UseItem(int nType)
    {
        switch(nType)
        {
            case 0:
                MyItemShowInk();
                break;
            case 1:
                MyItemShakeGuideColor();
                break;
        }
    }
    void MyItemShakeGuideColor()
    {
        SoundMng.sharedManager.PlaySound("SFX_DarkMagic_02", 1f);
        GetInstance().ShakeCam();
        PartsMng.GetInstance().PlayerShakeGuideColor();
    }
    /// <summary>
    /// Plays the hit sound and shakes the camera, then replays the player-side ink tweeners before
    /// PartsMng waits to show the finger.
    /// </summary>
    void MyItemShowInk()
    {
        SoundMng.sharedManager.PlaySound("SFX_Hit_08", 1f);
        GetInstance().ShakeCam();

        m_MyBloodEffect.SetActive(true);

        UITweener[] tweeners = m_MyBloodEffect.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweeners.Length; ++i)
        {
            tweeners[i].ResetToBeginning();
            tweeners[i].PlayForward();
        }

        PartsMng.GetInstance().WaitShowFinger();
    }

}
