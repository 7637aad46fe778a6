/*
 * Builds the versus screen shown before a battle. It fills the enemy (left) and player (right)
 * panels with names, ranks, levels, HP, gun damage and sprites, then moves to the Battle scene
 * after a fixed delay. Awake picks the battle background and shrinks the character scale vectors
 * for the alternate resolution. Awake must run before Start, because the positioning methods read
 * those vectors. Start resets round state, starts the six-second timer and fills the panels, with
 * the enemy side drawn from PvpData or AiTable depending on PlayUI.m_playType. Raising
 * UpdateFlag.stopVsUI cancels the pending scene change and any pending gun resize through
 * LateUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIVS : MonoBehaviour
{
    public GameObject m_EnemyInpo;
    public GameObject m_PlayerInpo;
    // left(enemy)
    public UILabel m_enemyName;
    public UILabel m_enemyRank;
    public UILabel m_enemyPoint;
    public UILabel m_enemyGunName;
    public UILabel m_enemyGunLevel;
    public UILabel m_enemyHp;
    public UILabel m_enemyGunDamage;
    public UILabel m_enemyLv;
    public UI2DSprite m_enemyGunSprite;
    public UI2DSprite m_enemyCharSprite;
    public GameObject m_EmptyEnemy;
    public UISprite m_enemyIcon;
    public UI2DSprite m_enemyGradeIcon;
    public UI2DSprite m_enemyConturyIcon;
    // right(player)
    public UILabel m_staticPoint;
    public UILabel m_playerName;
    public UILabel m_playerRank;
    public UILabel m_playerPoint;
    public UILabel m_playerGunName;
    public UILabel m_playerGunLevel;
    public UILabel m_playerHp;
    public UILabel m_playerDamage;
    public UILabel m_playerLv;
    public UI2DSprite m_playerGunSprite;
    public UI2DSprite m_playerCharSprite;
    public UISprite m_playerIcon;
    public UI2DSprite m_playerGradeIcon;
    public UI2DSprite m_playerConturyIcon;

    /// <summary>
    /// Static, so the background chosen in Awake stays readable without a reference to this
    /// component and outlives it.
    /// </summary>
    public static string BGImageName;

    /// <summary>
    /// Base scale for the enemy character sprite. Under bResolution34, Awake multiplies it by 0.8,
    /// giving 1.04 on each axis.
    /// </summary>
    Vector3 vec41char = new Vector3(1.3f, 1.3f, 1.3f);
    /// <summary>
    /// Player counterpart of vec41char. The negative x mirrors the player sprite horizontally.
    /// </summary>
    Vector3 vec41char_player = new Vector3(-1.3f, 1.3f, 1.3f);

    void Awake()
    {
        // The tutorial always uses the first background. Other plays pick a random number that
        // becomes the last digit of the image name.
        if(Singleton<PlayData>.Instance.m_bIsTutorial)
        {
            BGImageName = "Gunslinger_Battle_BG_0001";
        }
        else
        {
            int randombg = MersenTwister.RandomRange(1, 4);
            BGImageName = string.Format("Gunslinger_Battle_BG_000{0}", randombg);
        }        

        // Scaling here, before Start, means every later use of both vectors in SetEnemyCharPos and
        // SetPlayerCharPos already carries the 0.8 factor.
        if (GameMng.bResolution34)
        {
            vec41char *=  0.8f;
            vec41char_player *= 0.8f;
        }

        Singleton<UnityAnalytics>.Instance.Play();
    }

	void Start ()
    {
	    // Round and heart state are cleared each time the versus screen opens, before the battle
	    // scene is loaded.
	    Singleton<PlayData>.Instance.ClearRound();
        Singleton<PlayData>.Instance.ResetHeart();

        EnemyTalk.ResetCount();

        SoundMng.sharedManager.PlayMusic("VS", false);

        GetComponent<Animator>().enabled = true;
        
        // The timer starts before the panels are filled. It shares this component's coroutines
        // with SetGunPixel, so StopAllCoroutines in LateUpdate cancels both.
        StartCoroutine(GoBattle());

        SetInpo();
	}

    IEnumerator GoBattle()
    {
        // The screen is shown for a fixed six seconds, then changes to Battle with a 0.5 second
        // transition.
        yield return new WaitForSeconds(6f);

        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.Battle, 0.5f);
    }

    /// <summary>
    /// Fills the player panel first, then chooses the enemy source by play type. PVP, GHOST and
    /// FOLLOW read PvpData, and PVE reads AiTable's current level data. Any other type shows only
    /// the enemy character sprite or an empty placeholder, with both info panels hidden.
    /// </summary>
    void SetInpo()
    {
        SetPlayer();
        // The placeholder is hidden by default; only the last branch turns it back on.
        m_EmptyEnemy.SetActive(false);

        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
        {
            m_enemyName.text = Singleton<PvpData>.Instance.m_enemyName;
            m_enemyRank.text = RankColor.GetRankColorText(Singleton<PvpData>.Instance.m_enemyRank);
            m_enemyPoint.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<PvpData>.Instance.m_enemyPoint);

            m_enemyGunName.text = Singleton<PvpData>.Instance.m_gunData.m_name;
            m_enemyGunLevel.text = string.Format("LV {0}", Singleton<PvpData>.Instance.GetEnemyGunLevel());
            // String 1151 is formatted with the enemy character's total HP at its level. String
            // 1150 below takes the gun damage computed from base damage, per-level damage and gun
            // level.
            m_enemyHp.text = Singleton<StringMng>.Instance.Get(1151, (Singleton<PvpData>.Instance.m_charData.GetTotalHP(Singleton<PvpData>.Instance.GetEnemyCharLevel())));
            m_enemyGunDamage.text = Singleton<StringMng>.Instance.Get(1150, new object[] { GunTable.GetTotalGunDamageRound(Singleton<PvpData>.Instance.m_gunData.m_baseDamage, Singleton<PvpData>.Instance.m_gunData.m_levelup_damage, Singleton<PvpData>.Instance.GetEnemyGunLevel()) });
            m_enemyLv.text = string.Format("LV {0}", Singleton<PvpData>.Instance.GetEnemyCharLevel());

            // The gun image comes from the enemy's last parts path for that gun ID. SetGunPixel
            // then resizes it on a later fixed-update step.
            m_enemyGunSprite.sprite2D = Resources.Load(Singleton<PvpData>.Instance.m_partsData.GetLastPartsImagePath(Singleton<PvpData>.Instance.m_gunData.m_gunID.ToString()), typeof(Sprite)) as Sprite;
            StartCoroutine(SetGunPixel(m_enemyGunSprite));
            m_enemyCharSprite.sprite2D = Resources.Load(Singleton<PvpData>.Instance.m_charData.GetMainImagePath(), typeof(Sprite)) as Sprite;
            SetEnemyCharPos(Singleton<PvpData>.Instance.m_charData.m_charID);

            m_enemyIcon.spriteName = Singleton<PvpData>.Instance.m_enemyIconName;
            // The grade sprite is chosen from the enemy's pvp count and loaded from Image/Grade/
            // under that same name.
            string gradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteName(Singleton<PvpData>.Instance.GetEnemyPvpCount());
            m_enemyGradeIcon.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteName), gradeSpriteName);
            // The country icon is activated only in this branch. PVE and other types leave its
            // active state as it was in the scene.
            m_enemyConturyIcon.gameObject.SetActive(true);
            HomeUI.UpdateCountryFlag(m_enemyConturyIcon, Singleton<PvpData>.Instance.m_enemyNationalCode);
        }
        else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE)
        {
            // In PVE the point label shows the stage number instead: the level plus one, so an
            // m_level of 0 displays "1".
            m_staticPoint.text = "STAGE";
            m_enemyName.text = Singleton<CharacterTable>.Instance.GetChar(Singleton<AiTable>.Instance.m_curLevelData.m_charID).m_name;
            m_enemyRank.text = RankColor.GetRankColorText(Singleton<AiTable>.Instance.m_curLevelData.m_rank);
            m_enemyPoint.text = (Singleton<AiTable>.Instance.m_curLevelData.m_level + 1).ToString();

            m_enemyGunName.text = Singleton<GunTable>.Instance.GetGunName(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID);
            // For AI opponents the displayed gun level is fixed at 1.
            m_enemyGunLevel.text = string.Format("LV {0}", 1);
            m_enemyLv.text = string.Format("LV {0}", Singleton<AiTable>.Instance.m_curLevelData.m_charLevel);
            int hp = Singleton<CharacterTable>.Instance.GetChar(Singleton<AiTable>.Instance.m_curLevelData.m_charID).GetTotalHP(Singleton<AiTable>.Instance.m_curLevelData.m_charLevel);
            // Damage combines GunTable's base and per-level damage for the AI gun with the level
            // data's m_gunLevel.
            int damage = GunTable.GetTotalGunDamageRound(Singleton<GunTable>.Instance.GetGun(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID).m_baseDamage, Singleton<GunTable>.Instance.GetGun(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID).m_levelup_damage, Singleton<AiTable>.Instance.m_curLevelData.m_gunLevel);
            m_enemyHp.text = Singleton<StringMng>.Instance.Get(1151, (hp));
            m_enemyGunDamage.text = Singleton<StringMng>.Instance.Get(1150, new object[] { damage });
            

            // PVE uses the plain gun image path from GunTable rather than a parts path.
            m_enemyGunSprite.sprite2D = Resources.Load(Singleton<GunTable>.Instance.GetGunImagePath(Singleton<AiTable>.Instance.m_curLevelData.m_aiGunID), typeof(Sprite)) as Sprite;                        
            m_enemyCharSprite.sprite2D = Resources.Load(Singleton<AiTable>.Instance.m_AiCharData.GetMainImagePath(), typeof(Sprite)) as Sprite;
            SetEnemyCharPos(Singleton<AiTable>.Instance.m_AiCharData.m_charID);
            m_enemyIcon.spriteName = Singleton<AiTable>.Instance.m_curLevelData.GetIconSpriteName();
            StartCoroutine(SetGunPixel(m_enemyGunSprite));
        }
        else
        {
            m_EnemyInpo.SetActive(false);
            m_PlayerInpo.SetActive(false);

            // An AI character equal to ConstData.EmptyCharID means there is no opponent to draw.
            // In that case the placeholder is shown and the character sprite is hidden.
            if(Singleton<AiTable>.Instance.m_AiCharData.m_charID == Singleton<ConstData>.Instance.EmptyCharID)
            {
                m_EmptyEnemy.SetActive(true);

                m_enemyCharSprite.gameObject.SetActive(false);
            }
            else
            {
                m_enemyCharSprite.sprite2D = Resources.Load(Singleton<AiTable>.Instance.m_AiCharData.GetMainImagePath(), typeof(Sprite)) as Sprite;

                SetEnemyCharPos(Singleton<AiTable>.Instance.m_AiCharData.m_charID);
            }            
        }
    }

    /// <summary>
    /// Adjusts the enemy sprite's TweenPosition endpoints and its scale. bResolution34 takes
    /// priority over the character ID, so IDs 41 and 42 get no special placement on that
    /// resolution. Only the y of both endpoints and the x of the end point change; the start x
    /// stays as set on the component.
    /// </summary>
    void SetEnemyCharPos(int id)
    {
        if (GameMng.bResolution34)
        {
            Vector3 from41 = m_enemyCharSprite.GetComponent<TweenPosition>().from;
            Vector3 to41 = m_enemyCharSprite.GetComponent<TweenPosition>().to;
            // On this resolution both endpoints move to y 100 and the end moves to x -21. The
            // scale is vec41char, already 1.04 from Awake.
            from41.y = 100;
            to41.y = 100;
            to41.x = -21;
            m_enemyCharSprite.GetComponent<TweenPosition>().from = from41;
            m_enemyCharSprite.GetComponent<TweenPosition>().to = to41;
            
            m_enemyCharSprite.transform.localScale = vec41char;
        }
        else if (id == 41 || id == 42)
        {
            // IDs 41 and 42 sit at y 164, with 42 raised to 215, and end at x 19. Their scale is
            // 1.3 × 0.8 = 1.04 on each axis.
            Vector3 from = m_enemyCharSprite.GetComponent<TweenPosition>().from;
            Vector3 to = m_enemyCharSprite.GetComponent<TweenPosition>().to;
            from.y = 164;
            to.y = 164;
            if (id == 42)
            {
                from.y = 215;
                to.y = 215;
            }
            to.x = 19;
            m_enemyCharSprite.GetComponent<TweenPosition>().from = from;
            m_enemyCharSprite.GetComponent<TweenPosition>().to = to;
            m_enemyCharSprite.transform.localScale = vec41char*0.8f;
        }
        else
        {
            m_enemyCharSprite.transform.localScale = vec41char;
        }        
    }

    /// <summary>
    /// Player counterpart of SetEnemyCharPos, keyed on the selected character. Under bResolution34
    /// every character ends at x -286: IDs 41 and 42 at y 236 and others at y 200, all scaled by
    /// vec41char_player, which is already (-1.04, 1.04, 1.04). Otherwise ID 42 goes to y 197, x
    /// -312 and ID 41 to y 138, x -343, both at (-1.04, 1.04, 1.04). Other characters keep their
    /// tween and get only the base scale.
    /// </summary>
    void SetPlayerCharPos()
    {
        if (GameMng.bResolution34)
        {
            if (Singleton<PlayerData>.Instance.SelectChar.m_charID == 41 || Singleton<PlayerData>.Instance.SelectChar.m_charID == 42)
            {
                Vector3 fromPlayer_41 = m_playerCharSprite.GetComponent<TweenPosition>().from;
                Vector3 toPlayer_41 = m_playerCharSprite.GetComponent<TweenPosition>().to;
                fromPlayer_41.y = 236;
                toPlayer_41.y = 236;
                toPlayer_41.x = -286;
                m_playerCharSprite.GetComponent<TweenPosition>().from = fromPlayer_41;
                m_playerCharSprite.GetComponent<TweenPosition>().to = toPlayer_41;

                m_playerCharSprite.transform.localScale = vec41char_player;
            }
            else
            {                
                Vector3 fromPlayer = m_playerCharSprite.GetComponent<TweenPosition>().from;
                Vector3 toPlayer = m_playerCharSprite.GetComponent<TweenPosition>().to;
                fromPlayer.y = 200;
                toPlayer.y = 200;
                toPlayer.x = -286;
                m_playerCharSprite.GetComponent<TweenPosition>().from = fromPlayer;
                m_playerCharSprite.GetComponent<TweenPosition>().to = toPlayer;
                m_playerCharSprite.transform.localScale = vec41char_player;
            }            
        }
        else if (Singleton<PlayerData>.Instance.SelectChar.m_charID == 42)
        {
            Vector3 fromPlayer = m_playerCharSprite.GetComponent<TweenPosition>().from;
            Vector3 toPlayer = m_playerCharSprite.GetComponent<TweenPosition>().to;
            fromPlayer.y = 197;
            toPlayer.y = 197;
            toPlayer.x = -312;
            m_playerCharSprite.GetComponent<TweenPosition>().from = fromPlayer;
            m_playerCharSprite.GetComponent<TweenPosition>().to = toPlayer;
            m_playerCharSprite.transform.localScale = vec41char_player*0.8f;
        }
        else if (Singleton<PlayerData>.Instance.SelectChar.m_charID == 41)
        {
            Vector3 fromPlayer = m_playerCharSprite.GetComponent<TweenPosition>().from;
            Vector3 toPlayer = m_playerCharSprite.GetComponent<TweenPosition>().to;
            fromPlayer.y = 138;
            toPlayer.y = 138;
            toPlayer.x = -343;
            m_playerCharSprite.GetComponent<TweenPosition>().from = fromPlayer;
            m_playerCharSprite.GetComponent<TweenPosition>().to = toPlayer;
            m_playerCharSprite.transform.localScale = vec41char_player*0.8f;
        }
        else
        {
            m_playerCharSprite.transform.localScale = vec41char_player;
        }
    }

    /// <summary>
    /// Fills the player panel. A PVE tutorial shows question marks, level 0, the starting icon and
    /// grade 0 instead of account data. HP, damage, gun name and both sprites are filled the same
    /// way in either case, from the selected character and gun.
    /// </summary>
    void SetPlayer()
    {        
        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE && Singleton<PlayData>.Instance.m_bIsTutorial == true)
        {
            m_playerName.text = "???";
            m_playerRank.text = "???";
            m_playerPoint.text = "???";
            m_playerGunLevel.text = "LV 0";
            m_playerIcon.spriteName = Singleton<ShopTable>.Instance.GetIconImage(Singleton<ConstData>.Instance.Start_iconID);
            m_playerLv.text = "LV 0";
            string gradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteName(0);
            m_playerGradeIcon.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteName), gradeSpriteName);
        }
        else
        {
            m_playerName.text = Singleton<ResouceDB>.Instance.m_userID;
            m_playerRank.text = RankColor.GetRankColorText(Singleton<ResouceDB>.Instance.m_rank);
            m_playerPoint.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_rankPoint);
            m_playerIcon.spriteName = Singleton<ShopTable>.Instance.GetCurIconName();
            m_playerGunLevel.text = string.Format("LV {0}", Singleton<GunTable>.Instance.GetGunLevel(Singleton<PlayerData>.Instance.selectGun.m_gunID));
            m_playerLv.text = string.Format("LV {0}", Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<PlayerData>.Instance.SelectChar.m_charID));
            string gradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteName(Singleton<ResouceDB>.Instance.m_pvpCount);
            m_playerGradeIcon.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteName), gradeSpriteName);
        }
        // The player's country flag comes from PlayData in both cases.
        HomeUI.UpdateCountryFlag(m_playerConturyIcon, Singleton<PlayData>.Instance.nationalCode);             

        // HP is taken at the selected character's current level. Damage uses the selected gun's
        // base and per-level damage at its current level.
        int hp = Singleton<CharacterTable>.Instance.GetChar(Singleton<PlayerData>.Instance.SelectChar.m_charID).GetTotalHP(Singleton<CharacterTable>.Instance.GetCharLevel(Singleton<PlayerData>.Instance.SelectChar.m_charID));
        int damage = GunTable.GetTotalGunDamageRound(Singleton<PlayerData>.Instance.selectGun.m_baseDamage, Singleton<PlayerData>.Instance.selectGun.m_levelup_damage, Singleton<GunTable>.Instance.GetGunLevel(Singleton<PlayerData>.Instance.selectGun.m_gunID));            
        m_playerHp.text = Singleton<StringMng>.Instance.Get(1151, (hp));
        m_playerDamage.text = Singleton<StringMng>.Instance.Get(1150, new object[] { damage });
        m_playerGunName.text = Singleton<PlayerData>.Instance.selectGun.m_name;
        // Like the PvP enemy, the player's gun image comes from the last parts path for the
        // selected gun's ID.
        m_playerGunSprite.sprite2D = Resources.Load(Singleton<PlayerData>.Instance.selectGunParts.GetLastPartsImagePath(Singleton<PlayerData>.Instance.selectGun.m_gunID.ToString()), typeof(Sprite)) as Sprite;
        StartCoroutine(SetGunPixel(m_playerGunSprite));
        m_playerCharSprite.sprite2D = Resources.Load(Singleton<PlayerData>.Instance.SelectChar.GetMainImagePath(), typeof(Sprite)) as Sprite;
        SetPlayerCharPos();
    }        

    /// <summary>
    /// After one fixed-update step, makes the sprite pixel perfect, then caps its width at 210
    /// while keeping the aspect ratio. For example, 300×120 gives a ratio of 0.7 and becomes
    /// 210×84. The height is truncated to an int.
    /// </summary>
    IEnumerator SetGunPixel(UI2DSprite gunSprite)
    {
        yield return new WaitForFixedUpdate();

        gunSprite.MakePixelPerfect();

        if(gunSprite.width > 210)
        {
            yield return new WaitForFixedUpdate();

            float ratio = 210.0f / (float)gunSprite.width;            
            gunSprite.width = 210;
            gunSprite.height = (int)(gunSprite.height * ratio);
        }
    }

    /// <summary>
    /// Polls stopVsUI every frame. When it is set, this stops every coroutine started here,
    /// including the pending move to Battle and any SetGunPixel still waiting. It then clears the
    /// flag so the stop happens once.
    /// </summary>
    void LateUpdate()
    {
        if(Singleton<UpdateFlag>.Instance.stopVsUI)
        {
            StopAllCoroutines();

            Singleton<UpdateFlag>.Instance.StopVsUI(false);
        }
    }
}
