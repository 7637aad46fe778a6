/*
 * Drives the battle screen's UI for every play mode held in the static m_playType. Start sets up
 * the HUD, then branches by mode: most modes start a round through On_Start, while PVP and FOLLOW
 * signal readiness and wait for LateUpdate to start the match. ReadyFire arms targeting and the
 * heartbeat loop. On_FireSucess either applies damage locally through FireSucess or, in networked
 * modes, stops the timer and sends the shot to the server. SuccessAction and FailAction record the
 * outcome; three seconds later SetTouch auto-advances or shows a tap prompt, and GoNext runs the
 * mode's next step.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class PlayUI : MonoBehaviour
{
    /// <summary>
    /// Sound key shared by the loop started in ReadyFire and the stops in FireSucess, PlayerDeath
    /// and OnDisable, so all four must use the same name.
    /// </summary>
    private const string strHeartBeat = "Heartbeat_02";

    public enum PLAY_TYPE
    {
        PVE,
        PVP,
        TIMEATTACK,
        GHOST,
        MAKE_GHOST,
        FOLLOW,
        MINI,
    }

    /// <summary>
    /// Static, so it is set before the battle scene loads and survives the scene reloads done by
    /// On_ReStart; Start, On_FireSucess, GoNext and the timer helpers all branch on it.
    /// </summary>
    public static PLAY_TYPE m_playType = PLAY_TYPE.PVE;
    private static PlayUI instance;
    public Camera m_mainCamera;
    public Camera m_uiCamera;
    public UI2DSprite m_GunFront;
    public GameObject m_fireEffect;
    public GameObject m_TalkBox;
    public GameObject m_TimerDummy;
    public GameObject m_TimeAttackDummy;
    public GameObject m_TimeMark;
    public GameObject m_TimeBest;
    public GameObject m_Touch;
    public GameObject m_EnemyMiss;
    public UILabel m_EnemyNameLabel;
    public GameObject m_ShootEffect;
    public TweenPosition m_tweenEnemyAsmMiss;
    public GameObject m_Pause;
    public Transform[] m_MuzzleParents;
    public GameObject m_MiniGamePanel;
    public UILabel m_MiniGameShootCount;
    public GameObject m_MiniGameTimeOver;
    /// <summary>
    /// Guards GoNext so the mode's next step runs once per instance; it is reset only in Start.
    /// </summary>
    private bool useGoNext;
    public TweenRotation m_FireAni;
    public TweenScale m_FireAni2;
    /// <summary>
    /// Read by SendPvpResult: on a loss, true sends PvpData's best time and false sends 0.
    /// </summary>
    public static bool bLoseSendBestTime = false;

    /// <summary>
    /// Returns the cached instance, searching the scene on first use; if no PlayUI is active it
    /// logs an error and returns null.
    /// </summary>
    public static PlayUI GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(PlayUI)) as PlayUI;
            if (!instance)
                Debug.LogError("There needs to be one active PlayUI script on a GameObject in your scene.");
        }
        return instance;
    }

    /// <summary>
    /// The shared HUD setup runs first so every mode starts with the tap prompt, time mark,
    /// mini-game panel and miss banners hidden; the switch then names the enemy and chooses how the
    /// round begins.
    /// </summary>
    void Start()
    {
        // The tap prompt's text comes from string table entry 1011.
        m_Touch.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<StringMng>.Instance.Get(1011);

        useGoNext = false;

        SetTimerPos();
        SetEnemyAsmMiss(false);
        DisableTouch();

        HeartMng.GetInstance().SetHeart();

        HelperMng.GetInstance().DisableFinger();
        PlayMng.GetInstance().InitGun();
        SetTimeMark(false);
        SetMiniGamePanel(false);

        SetEnemyMissTalk(false);

        m_TimeBest.gameObject.SetActive(false);

        // The aim sprite path is built from the selected parts for the selected gun's ID, so the
        // crosshair follows the equipped gun.
        m_GunFront.sprite2D = PrefabCacheMng.InstantiateSprite(
            Singleton<PlayerData>.Instance.selectGunParts.GetAimSpritePath(Singleton<PlayerData>.Instance.selectGun.m_gunID.ToString()),
            Singleton<PlayerData>.Instance.selectGun.m_name);

        m_EnemyNameLabel.transform.parent.gameObject.SetActive(false);

        switch (m_playType)
        {
            case PlayUI.PLAY_TYPE.PVE:

                // The tutorial path skips On_Start here and opens the tutorial dialogue instead.
                if (Singleton<PlayData>.Instance.m_bIsTutorial)
                {
                    m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                    m_EnemyNameLabel.text = "GUN MAN";
                    TutorialMng.GetInstance().TutorialEnable(true);
                    TutorialMng.GetInstance().ShowDialLogue();
                }
                else
                {
                    m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                    m_EnemyNameLabel.text = Singleton<CharacterTable>.Instance.GetChar(Singleton<AiTable>.Instance.m_curLevelData.m_charID).m_name;
                    On_Start();
                }
                break;

            case PlayUI.PLAY_TYPE.PVP:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = Singleton<PvpData>.Instance.m_enemyName;
                // PVP does not call On_Start: it marks this client ready, and LateUpdate calls
                // StartPvP while PvpData's pvpReadySend and DBController's m_isEnemyDisconnect are
                // both true.
                Singleton<PvpData>.Instance.SetReady();
                RevengeUI.SetAnotherState(RevengeUI.AnotherState.Wait);
                break;

            case PlayUI.PLAY_TYPE.TIMEATTACK:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = "GHOST";
                On_Start();
                break;

            case PlayUI.PLAY_TYPE.MAKE_GHOST:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = "GHOST";
                On_Start();
                break;

            case PlayUI.PLAY_TYPE.GHOST:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = Singleton<PvpData>.Instance.m_enemyName;
                On_Start();
                break;

            case PlayUI.PLAY_TYPE.FOLLOW:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = Singleton<PvpData>.Instance.m_enemyName;
                // Same wait as PVP, using the follow-specific ready call and the followReadySend
                // check in LateUpdate.
                Singleton<PvpData>.Instance.SetReadyFollow();

                break;

            case PlayUI.PLAY_TYPE.MINI:
                m_EnemyNameLabel.transform.parent.gameObject.SetActive(true);
                m_EnemyNameLabel.text = "GHOST";
                On_Start();
                break;

        }

    }

    /// <summary>
    /// The enemy's miss line is shown only while the player is TARGETING; any other state, or
    /// enable false, just hides it.
    /// </summary>
    public void SetEnemyMissTalk(bool enable)
    {
        if (enable)
        {
            if (PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.TARGETING)
            {
                StartCoroutine(ShowEnemyMissTalk());
            }
            else
            {
                m_EnemyMiss.SetActive(false);
            }
        }
        else
        {
            m_EnemyMiss.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the line from PvpData's character data, restarts its fade from the beginning, waits
    /// the tween's duration, then hides it through SetEnemyMissTalk(false).
    /// </summary>
    IEnumerator ShowEnemyMissTalk()
    {
        m_EnemyMiss.SetActive(true);
        m_EnemyMiss.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<PvpData>.Instance.m_charData.m_missDesc;

        m_EnemyMiss.GetComponent<TweenAlpha>().ResetToBeginning();
        m_EnemyMiss.GetComponent<TweenAlpha>().enabled = true;

        yield return new WaitForSeconds(m_EnemyMiss.GetComponent<TweenAlpha>().duration);
        SetEnemyMissTalk(false);
    }

    /// <summary>
    /// Projects the 3D dummy's world position to screen space with the main camera and back into
    /// the UI camera's world space, so the UI element sits over the dummy. Only the time-attack
    /// modes and MINI move anything, and this runs once from Start.
    /// </summary>
    private void SetTimerPos()
    {
        if (m_playType == PLAY_TYPE.MAKE_GHOST || m_playType == PLAY_TYPE.TIMEATTACK)
        {
            Vector3 convertTimerMark = m_mainCamera.WorldToScreenPoint(m_TimeAttackDummy.transform.position);

            m_TimeMark.transform.position = m_uiCamera.ScreenToWorldPoint(convertTimerMark);
        }

        else if (m_playType == PLAY_TYPE.MINI)
        {
            Vector3 convertTimerMark = m_mainCamera.WorldToScreenPoint(m_TimeAttackDummy.transform.position);
            m_MiniGamePanel.transform.position = m_uiCamera.ScreenToWorldPoint(convertTimerMark);
        }
    }

    /// <summary>
    /// Called from ReadyFire, so the time mark appears and PlayMng's time-attack flag is set only
    /// when targeting begins.
    /// </summary>
    private void ChangeTimeLabel()
    {
        if (m_playType == PLAY_TYPE.MAKE_GHOST || m_playType == PLAY_TYPE.TIMEATTACK)
        {
            m_TimeMark.SetActive(true);
            PlayMng.GetInstance().m_bIsTimeAttackTime = true;
        }
    }

    /// <summary>
    /// Begins a round: AddRound counts it (Next_TimeAttack compares against this count), the fire
    /// tweens stop, the talk box and tap prompt are hidden, and PlayMng and the enemy start the
    /// battle.
    /// </summary>
    public void On_Start()
    {
        Singleton<PlayData>.Instance.AddRound();

        m_FireAni.enabled = false;
        m_FireAni2.enabled = false;

        SetTalkBox(false);
        DisableTouch();
        PlayMng.GetInstance().StartBattle();
        EnemyCharControl.GetInstance().ShowAssemble();
        PlayMng.GetInstance().HideBlood();
    }

    /// <summary>
    /// Reloads the Battle scene after 0.5 s to play the next round.
    /// </summary>
    public void On_ReStart()
    {
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.Battle, 0.5f);
    }

    /// <summary>
    /// Spawns the muzzle effect first in every mode, then routes the hit. PVE, MAKE_GHOST and
    /// TIMEATTACK resolve damage locally through FireSucess, while PVP, GHOST and FOLLOW stop the
    /// timer and send action 5 with the hit rate and play time to the server. MINI has no case, so
    /// a hit there only shows the effect.
    /// </summary>
    public void On_FireSucess(float fRate)
    {
        OnShootEffect();

        switch (m_playType)
        {
            case PLAY_TYPE.PVE:
                FireSucess(fRate);
                break;

            case PLAY_TYPE.PVP:
                PlayMng.GetInstance().StopTimer();
                Singleton<DBControllerRefer>.Instance.SendBattleAction(
                    5, fRate, TimeMng.m_playTime);
                break;

            case PLAY_TYPE.GHOST:
                PlayMng.GetInstance().StopTimer();
                Singleton<DBControllerRefer>.Instance.SendBattleAction(
                    5, fRate, TimeMng.m_playTime);
                break;

            case PLAY_TYPE.MAKE_GHOST:
                // Records the player's ghost time with argument 5 before the local damage is
                // applied.
                Singleton<GhostData>.Instance.SetPlayerGhostTime(5);
                FireSucess(fRate);
                break;

            case PLAY_TYPE.TIMEATTACK:
                // Stores this round's time in TimeAttack's records, which Next_TimeAttack sends
                // after the last round.
                Singleton<TimeAttack>.Instance.RecordTime();
                FireSucess(fRate);
                break;

            case PLAY_TYPE.FOLLOW:
                PlayMng.GetInstance().StopTimer();
                Singleton<DBControllerRefer>.Instance.SendBattleAction(
                    5, fRate, TimeMng.m_playTime);
                break;

        }

    }

    /// <summary>
    /// Applies one hit locally. Damage is the gun damage scaled by fRate as a percentage and
    /// rounded; for example, damage 40 at fRate 75 gives RoundToInt(40 * 0.75) = 30.
    /// </summary>
    public void FireSucess(float fRate)
    {
        bool deathChar = false;

        if (Singleton<PlayData>.Instance.m_bIsTutorial)
        {
            //fRate의 경우 100을 100%로 보고 있음 10을 넣을 경우 10%
            deathChar = Singleton<EnemyData>.Instance.AddDamage(
                            Mathf.RoundToInt(
                                Singleton<PlayerData>.Instance.m_gun_damage
                                * (fRate * 0.01f)));
        }
        else
        {
            // fRate is a percentage here too, so fRate 100 deals the full gun damage.
            deathChar = Singleton<EnemyData>.Instance.AddDamage(
                            Mathf.RoundToInt(
                                Singleton<PlayerData>.Instance.m_gun_damage
                                * (fRate * 0.01f)));
        }

        PlayMng.GetInstance().UpdateHP(0.1f);

        // When AddDamage returns true, targeting shows the reload state, and neither the tutorial
        // dialogue nor SuccessAction runs below.
        if (deathChar == true)
        {
            TargetMng.GetInstance().ShowReload();
        }

        // Stops the heartbeat loop once the enemy's HP reaches zero or below, whatever AddDamage
        // returned.
        if (Singleton<EnemyData>.Instance.m_hp <= 0)
        {
            SoundMng.sharedManager.StopSound(strHeartBeat);
        }

        PlayMng.GetInstance().Fire();
        EnemyCharControl.GetInstance().ShowDead();
        m_FireAni.enabled = true;
        m_FireAni.ResetToBeginning();
        m_FireAni2.enabled = true;
        m_FireAni2.ResetToBeginning();

        // When AddDamage did not return true, the tutorial advances its dialogue and other modes
        // start the win flow.
        if (Singleton<PlayData>.Instance.m_bIsTutorial && !deathChar)
        {
            TutorialMng.GetInstance().ShowDialLogue();
        }
        else if (!deathChar)
        {
            SuccessAction();
        }
    }

    /// <summary>
    /// Waits ftime seconds so the muzzle flash trails the shot slightly, then spawns it.
    /// </summary>
    IEnumerator ShootEffect(float ftime)
    {
        yield return new WaitForSeconds(ftime);

        CreateSfx(m_GunFront.transform.position);
    }

    /// <summary>
    /// Gun types 1 to 4 each spawn their own prefab from the MUZZLE pool under the m_MuzzleParents
    /// entry at index type minus one; for example, type 3 uses SparkyMuzzleFire under element 2.
    /// Any other type spawns nothing. The pool, its four prefabs and at least four parents must
    /// exist.
    /// </summary>
    private void CreateSfx(Vector3 pos)
    {
        int gunType = Singleton<GunTable>.Instance.GetGunType(Singleton<PlayerData>.Instance.selectGun.m_gunID);
        switch (gunType)
        {
            case 1:
                Transform prefab = PoolManager.Pools["MUZZLE"].prefabs["PistolMuzzleFire"];
                SpawnPool pool = PoolManager.Pools["MUZZLE"];
                Transform trans = pool.Spawn(prefab, m_MuzzleParents[0]);
                trans.localPosition = Vector3.one;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
                break;
            case 2:
                prefab = PoolManager.Pools["MUZZLE"].prefabs["SmokyMuzzleFire"];
                pool = PoolManager.Pools["MUZZLE"];
                trans = pool.Spawn(prefab, m_MuzzleParents[1]);
                trans.localPosition = Vector3.one;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
                break;
            case 3:
                prefab = PoolManager.Pools["MUZZLE"].prefabs["SparkyMuzzleFire"];
                pool = PoolManager.Pools["MUZZLE"];
                trans = pool.Spawn(prefab, m_MuzzleParents[2]);
                trans.localPosition = Vector3.one;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
                break;
            case 4:
                prefab = PoolManager.Pools["MUZZLE"].prefabs["SniperMuzzleFire"];
                pool = PoolManager.Pools["MUZZLE"];
                trans = pool.Spawn(prefab, m_MuzzleParents[3]);
                trans.localPosition = Vector3.one;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
                break;
        }
    }

    public void OnShootEffect()
    {
        StartCoroutine(ShootEffect(0.05f));
    }

    /// <summary>
    /// Pause state is the pause panel's own active flag; PauseGame sets it, and nothing in this
    /// class clears it.
    /// </summary>
    public bool IsPause()
    {
        return m_Pause.gameObject.activeSelf;
    }

    public void PauseGame()
    {
        m_Pause.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens a yes/no box with GameMng's GameObject and the method name GoMainAndDisconnect as a
    /// string, so renaming that method is not caught at compile time.
    /// </summary>
    public void ExitBattle()
    {
        GameMng.GetInstance().ShowMessageBoxYesNo(
            Singleton<StringMng>.Instance.Get(1010),
            GameMng.GetInstance().gameObject, "GoMainAndDisconnect");
    }

    /// <summary>
    /// Shakes the camera and restarts the gun-recoil tweens; OnShootMiniGame uses this, while
    /// FireSucess restarts the same tweens without the shake.
    /// </summary>
    public void On_Fire()
    {
        PlayMng.GetInstance().m_CameraShake.SetActive(true);

        m_FireAni.enabled = true;
        m_FireAni.ResetToBeginning();
        m_FireAni2.enabled = true;
        m_FireAni2.ResetToBeginning();
    }

    /// <summary>
    /// Stops the recoil tweens that ReadyFire, On_Fire and FireSucess start.
    /// </summary>
    public void ReadyFight()
    {
        m_FireAni.enabled = false;
        m_FireAni2.enabled = false;
    }

    /// <summary>
    /// Stops the heartbeat and hides the gun and the targeting objects.
    /// </summary>
    public void PlayerDeath()
    {
        SoundMng.sharedManager.StopSound(strHeartBeat);

        m_GunFront.gameObject.SetActive(false);
        TargetMng.GetInstance().DisableObj();
    }

    /// <summary>
    /// Does nothing if the player is already dead. Otherwise it ducks the music to 0.2 and loops
    /// the heartbeat until FireSucess, PlayerDeath or OnDisable stops it. It then starts targeting,
    /// shows the gun, and opens the mini-game panel in MINI mode.
    /// </summary>
    public void ReadyFire()
    {
        if (PlayMng.GetInstance().IsDeath())
        {
            return;
        }

        SoundMng.sharedManager.SetMusicVolume(0.2f);
        SoundMng.sharedManager.PlaySoundLoop(strHeartBeat);

        ChangeTimeLabel();
        TargetMng.GetInstance().SetController();
        TargetMng.GetInstance().RunTargeting();
        m_GunFront.gameObject.SetActive(true);
        m_FireAni.enabled = true;
        m_FireAni.ResetToBeginning();
        m_FireAni2.enabled = true;
        m_FireAni2.ResetToBeginning();

        if (m_playType == PLAY_TYPE.MINI)
        {
            SetMiniGamePanel(true);
        }
    }

    public void HideHand()
    {
        m_GunFront.gameObject.SetActive(false);
    }

    /// <summary>
    /// Records a loss, shows the talk box and runs SetTouch after 3 s. Invoke takes the method name
    /// as a string, so SetTouch must keep its name.
    /// </summary>
    public void FailAction()
    {
        Singleton<PlayData>.Instance.m_bIsWin = false;
        SetTalkBox(true);
        Invoke("SetTouch", 3.0f);
    }

    /// <summary>
    /// Records a win and shows the mode's result: the time mark in the time-attack modes, the
    /// time-over panel in MINI, and the talk box otherwise. SetTouch follows after 3 s, as with
    /// FailAction.
    /// </summary>
    public void SuccessAction()
    {
        Singleton<PlayData>.Instance.m_bIsWin = true;
        if (m_playType == PLAY_TYPE.MAKE_GHOST || m_playType == PLAY_TYPE.TIMEATTACK)
        {
            SetTimeMark(true);
        }
        else if (m_playType == PLAY_TYPE.MINI)
        {
            m_MiniGameTimeOver.SetActive(true);
        }
        else
        {
            SetTalkBox(true);
        }
        Invoke("SetTouch", 3.0f);
    }

    /// <summary>
    /// Runs the mode's next step only on the first call, so a tap plus DelayGoNext, or repeated
    /// taps, cannot send a result twice; the tap prompt is hidden on every call.
    /// </summary>
    public void GoNext()
    {
        if (!useGoNext)
        {
            switch (m_playType)
            {
                case PLAY_TYPE.PVE:
                    Next_PVE();
                    break;

                case PLAY_TYPE.PVP:
                    Next_PVP();
                    break;

                case PLAY_TYPE.MAKE_GHOST:
                    Next_MakeGhost();
                    break;

                // GHOST shares the PVP flow, including the server result.
                case PLAY_TYPE.GHOST:
                    Next_PVP();
                    break;

                case PLAY_TYPE.TIMEATTACK:
                    Next_TimeAttack();
                    break;

                case PLAY_TYPE.FOLLOW:
                    Next_Follow();
                    break;

                case PLAY_TYPE.MINI:
                    Next_Mini();
                    break;

            }

            useGoNext = true;
        }

        DisableTouch();

    }

    private void Next_Mini()
    {
        // Sends the shot count that OnShootMiniGame accumulated in PlayerData.
        MiniGameRequestController.GetInstance().MiniGameResult(Singleton<PlayerData>.Instance.miniGameShootCount);
    }

    private void Next_MakeGhost()
    {
        Singleton<DBControllerRefer>.Instance.SendGhostMakeResult();
    }

    /// <summary>
    /// Plays rounds until PlayData's round count, raised by On_Start, reaches TIMEATTACK_Round. For
    /// example, with a limit of 4, rounds 1 to 3 advance the round and reload the scene after 1 s,
    /// and round 4 sends the four recorded times. recordTime needs at least four entries.
    /// </summary>
    private void Next_TimeAttack()
    {
        if (Singleton<PlayData>.Instance.GetRound() >= Singleton<ConstData>.Instance.TIMEATTACK_Round)
        {
            PVPRequestController.GetInstance().TimeAttackResult(Singleton<TimeAttack>.Instance.recordTime[0],
                                                                Singleton<TimeAttack>.Instance.recordTime[1],
                                                                Singleton<TimeAttack>.Instance.recordTime[2],
                                                                Singleton<TimeAttack>.Instance.recordTime[3]);
        }
        else
        {
            Singleton<TimeAttack>.Instance.SetRound();
            Invoke("On_ReStart", 1.0f);
        }
    }

    /// <summary>
    /// Updates the best time first because SendPvpResult reads it. After a win HeartMng.EnemyDeath,
    /// and after a loss HeartMng.PlayerDeath, decides whether the match is over: true sends the
    /// result, and false reloads the battle scene after 1 s for another round.
    /// </summary>
    private void Next_PVP()
    {
        Singleton<PvpData>.Instance.SetBestTime();

        if (Singleton<PlayData>.Instance.m_bIsWin)
        {
            if (HeartMng.GetInstance().EnemyDeath())
            {
                SendPvpResult(true);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
        else
        {
            if (HeartMng.GetInstance().PlayerDeath())
            {
                SendPvpResult(false);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
    }

    /// <summary>
    /// Same heart check as Next_PVP, without the best-time update, and sends the result through the
    /// follow controller.
    /// </summary>
    private void Next_Follow()
    {
        if (Singleton<PlayData>.Instance.m_bIsWin)
        {
            if (HeartMng.GetInstance().EnemyDeath())
            {
                SendPvpResultFollow(true);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
        else
        {
            if (HeartMng.GetInstance().PlayerDeath())
            {
                SendPvpResultFollow(false);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
    }

    /// <summary>
    /// Same heart check as Next_PVP; a finished match reports the campaign result through GoResult
    /// after 1 s, otherwise the scene reloads for another round.
    /// </summary>
    private void Next_PVE()
    {
        if (Singleton<PlayData>.Instance.m_bIsWin)
        {
            if (HeartMng.GetInstance().EnemyDeath())
            {
                Invoke("GoResult", 1.0f);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
        else
        {
            if (HeartMng.GetInstance().PlayerDeath())
            {
                Invoke("GoResult", 1.0f);
            }
            else
            {
                Invoke("On_ReStart", 1.0f);
            }
        }
    }

    private void SetTalkBox(bool enabled)
    {
        m_TalkBox.SetActive(enabled);
    }

    /// <summary>
    /// Shows or hides the time mark. When shown, it fills the label with TimeMng's play time in
    /// both time modes and restarts the label's scale tween.
    /// </summary>
    private void SetTimeMark(bool enabled)
    {
        m_TimeMark.SetActive(enabled);

        if (enabled)
        {
            if (m_playType == PLAY_TYPE.MAKE_GHOST)
            {
                m_TimeMark.transform.FindChild("TimeLabel").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetTimeformat(TimeMng.m_playTime);
            }
            else if (m_playType == PLAY_TYPE.TIMEATTACK)
            {
                m_TimeMark.transform.FindChild("TimeLabel").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetTimeformat(TimeMng.m_playTime);

                // On a best round, the best badge waits for the label tween's delay plus duration
                // so it appears after the time has scaled in.
                if (Singleton<TimeAttack>.Instance.IsBestRound())
                {
                    float nTime = m_TimeMark.transform.FindChild("TimeLabel").GetComponent<TweenScale>().duration +
                                    m_TimeMark.transform.FindChild("TimeLabel").GetComponent<TweenScale>().delay;

                    StartCoroutine(ShowBestMark(nTime));
                }

            }
            m_TimeMark.transform.FindChild("TimeLabel").GetComponent<TweenScale>().enabled = true;
        }
    }

    private void SetMiniGamePanel(bool enabled)
    {
        m_MiniGamePanel.SetActive(enabled);
    }


    /// <summary>
    /// Waits the given seconds, then shows the best badge and restarts its scale tween.
    /// </summary>
    IEnumerator ShowBestMark(float time)
    {
        yield return new WaitForSeconds(time);
        m_TimeBest.SetActive(true);
        m_TimeBest.GetComponent<TweenScale>().ResetToBeginning();
        m_TimeBest.GetComponent<TweenScale>().enabled = true;
    }

    /// <summary>
    /// Reports the current chapter and level, with the win flag as 1 or 0.
    /// </summary>
    private void GoResult()
    {
        CamPaignRequestController.GetInstance().CamPaignResult(Singleton<AiTable>.Instance.m_curChapter.m_chapterID,
            Singleton<AiTable>.Instance.m_curChapter.m_curLevel,
            Singleton<PlayData>.Instance.m_bIsWin ? 1 : 0);
    }

    /// <summary>
    /// Shows the loading indicator, then sends result code 1 for a win or 0 for a loss along with
    /// the PvP type. A loss carries the best time only when bLoseSendBestTime is set, and 0
    /// otherwise.
    /// </summary>
    private void SendPvpResult(bool bWin)
    {
        GameMng.GetInstance().ShowLoadingIndicator();

        if (bWin)
        {
            Singleton<DBControllerRefer>.Instance.RequestBattleResult(
                        1,
                        Singleton<PvpData>.Instance.GetPvpType(),
                        Singleton<PvpData>.Instance.m_bestTime);
        }
        else
        {
            if (bLoseSendBestTime)
            {
                Singleton<DBControllerRefer>.Instance.RequestBattleResult(
                        0,
                        Singleton<PvpData>.Instance.GetPvpType(),
                        Singleton<PvpData>.Instance.m_bestTime);
            }
            else
            {
                Singleton<DBControllerRefer>.Instance.RequestBattleResult(
                        0,
                        Singleton<PvpData>.Instance.GetPvpType(),
                        0.0f);
            }
        }
    }

    /// <summary>
    /// Sends the matched follow opponent's uid with 1 for a win or 0 for a loss.
    /// </summary>
    private void SendPvpResultFollow(bool bWin)
    {
        GameMng.GetInstance().ShowLoadingIndicator();

        if (bWin)
        {
            FollowRequestController.GetInstance().FollowBattleResult(Singleton<FollowTable>.Instance.matchFollow.uid, 1);
        }
        else
        {
            FollowRequestController.GetInstance().FollowBattleResult(Singleton<FollowTable>.Instance.matchFollow.uid, 0);
        }
    }

    /// <summary>
    /// PVP, GHOST and FOLLOW advance on their own through DelayGoNext; the other modes show the tap
    /// prompt and wait for the player.
    /// </summary>
    private void SetTouch()
    {
        if (m_playType == PLAY_TYPE.PVP || m_playType == PLAY_TYPE.GHOST || m_playType == PLAY_TYPE.FOLLOW)
        {
            StartCoroutine(DelayGoNext());
        }
        else
        {
            m_Touch.SetActive(true);
        }
    }

    /// <summary>
    /// GoNext runs 3 s in: 1 s of plain wait, then 2 s with the loading indicator shown.
    /// </summary>
    IEnumerator DelayGoNext()
    {
        yield return new WaitForSeconds(1.0f);
        GameMng.GetInstance().ShowLoadingIndicator();
        yield return new WaitForSeconds(2.0f);
        GameMng.GetInstance().HideLoadingIndicator();
        GoNext();
    }

    private void DisableTouch()
    {
        m_Touch.SetActive(false);
    }

    /// <summary>
    /// Checks each frame and calls StartPvP for PVP, or StartPvPFollow for FOLLOW, on every frame
    /// where that mode's ready flag and DBController's m_isEnemyDisconnect are both true.
    /// </summary>
    void LateUpdate()
    {
        if (m_playType == PLAY_TYPE.PVP && Singleton<PvpData>.Instance.pvpReadySend && DBController.GetInstance().m_isEnemyDisconnect)
        {
            Singleton<PvpData>.Instance.StartPvP();
        }
        else if (m_playType == PLAY_TYPE.FOLLOW && Singleton<PvpData>.Instance.followReadySend && DBController.GetInstance().m_isEnemyDisconnect)
        {
            Singleton<PvpData>.Instance.StartPvPFollow();
        }

    }

    /// <summary>
    /// Stops the heartbeat loop whenever this component is disabled or destroyed, for example on a
    /// scene change.
    /// </summary>
    private void OnDisable()
    {
        SoundMng.sharedManager.StopSound(strHeartBeat);
    }

    /// <summary>
    /// Hiding always works; showing restarts the banner's tween from its beginning.
    /// </summary>
    public void SetEnemyAsmMiss(bool enable)
    {
        if (enable)
        {
            SoundMng.sharedManager.PlaySound("Error");

            // The error sound always plays, but the miss banner is shown only before the player
            // reaches TARGETING.
            if (PlayMng.GetInstance().m_playerState < PlayMng.PLAYER_STATE.TARGETING)
            {
                m_tweenEnemyAsmMiss.ResetToBeginning();
                m_tweenEnemyAsmMiss.enabled = true;
                m_tweenEnemyAsmMiss.gameObject.SetActive(enable);
            }
        }
        else
        {
            m_tweenEnemyAsmMiss.gameObject.SetActive(enable);
        }
    }

    public void HideEnemyAsmMiss()
    {
        SetEnemyAsmMiss(false);
    }
    /// <summary>
    /// Each mini-game shot raises PlayerData's count and updates its label, plays the recoil and
    /// muzzle effect, then reports the gold and shoot orders by their MiniGame.ORDER values.
    /// </summary>
    public void OnShootMiniGame()
    {
        Singleton<PlayerData>.Instance.AddMiniGameShootCount();
        m_MiniGameShootCount.text = Singleton<PlayerData>.Instance.miniGameShootCount.ToString();
        GetInstance().On_Fire();
        GetInstance().OnShootEffect();
        Singleton<PlayerData>.Instance.MiniGameGold((int)MiniGame.ORDER.GOLD);
        Singleton<PlayerData>.Instance.MiniGameOrder((int)MiniGame.ORDER.SHOOT);
    }
}
