/*
 * Runs the main menu screen: it switches between tab panels held in an array indexed by UITYPE,
 * moves a highlight marker, plays button tweens and shows player resources from shared singletons.
 * Start does one-time setup, shows pending rewards and notices, opens any popup requested through
 * the static ShowPopupUI, and selects the tab stored in PlayData. LateUpdate refreshes the labels
 * when the main update flag is set and shows the action point timer each frame. The GoBuy methods
 * preselect a shop tab or item and then open the shop.
 */
using UnityEngine;

public class MainUI : MonoBehaviour
{
    public enum UITYPE
    {
        NONE = -1,
        HOME,
        CAMPAIN,
        MINIGAME,
        PVP,
        SHOP,
        FRIEND,
        OPTION,
        RANKING,

        GUNCHANGE,
        CHARCHANGE,
        MAIL,
        ICON,
        ACHIEVE,
        STATUS,
        CROSSSHOCK,
        MAX,
    }

    public enum POPUPUI
    {
        NONE = -1,
        STATUS,
        GUN_UPGRADE,
        CHAR_UPGRADE,
    }


    static public POPUPUI ShowPopupUI = POPUPUI.NONE;
    static MainUI instance;

    public GameObject [] m_BtnList;
    public GameObject [] m_UiObjectList;

    public GameObject m_Select;

    public UILabel m_lbUserName;
    public UILabel m_lbGold;
    public UILabel m_lbCash;
    public UILabel m_lbOrderMoney;
    public UILabel m_lbLv;
    public UILabel m_lbActionPoint;
    public UILabel m_lbActionPointTime;
    public UILabel m_gradeCount;

    public GameObject m_UpgradeEffectUI;

    public UISprite m_icon;
    public UI2DSprite m_GradeIcon;
    public UISprite m_GradeExp;

    public UILabel m_HotTimeLabel;
    public UILabel DebugStatInfo;

    bool m_bInit = false;

    static public bool bHotTime;

    static public bool bShowOnce = false;

    float   _time;
    int     _min;
    int     _sec;

    static public MainUI GetInstance()
    {
        // Finds the instance in the scene on first use and caches it; if there is none, an error
        // is logged and null is returned.
        if (!instance)
        {
            instance = FindObjectOfType(typeof(MainUI)) as MainUI;
            if (!instance)
                Debug.LogError("There needs to be one active MainUI script on a GameObject in your scene.");
        }

        return instance;
    }
    void Awake()
    {
        // The debug stat label is hidden on the live server, and LateUpdate fills it only while it
        // is active.
        if (GameMng.GetInstance().serverType == global::DBController.ServerType.LiveSever)
            DebugStatInfo.gameObject.SetActive(false);
        else
            DebugStatInfo.gameObject.SetActive(true);
    }

    void Start()
    {
        ChkeckTutorialComplete();
        SoundMng.sharedManager.PlayMusic("Main", true);
        Singleton<VibrateMng>.Instance.Init();
        SetLabel();
        // Runs while m_bInit is still false, so SetButton opens the stored tab even though
        // PlayData already names it.
        SetButton(Singleton<PlayData>.Instance.m_curUI);
        m_bInit = true;

        // 광고 호출
        UnityAds.GetInstance().CheckAd();

        StartCoroutine(CheckConsume());

        CheckGhostPoint();

        // bShowOnce is static, so the attendance check and notice appear on the first Start only,
        // not when this screen loads again.
        if (!bShowOnce)
        {
            bShowOnce = true;

            OfferWallMng.GetInstance().Init();

            if (!AttendanceCheckUI.bReciveToday)
                ShowAttendanceCheckUI();

            // The notice is skipped only when verify mode is on and the game runs on iPhone.
            // Otherwise a page is chosen by system language, with English as the fallback.
            if (!Singleton<UserResponseController>.Instance.bVerifyMode || Application.platform != RuntimePlatform.IPhonePlayer)
            {
                if (Application.systemLanguage == SystemLanguage.Korean)
                    GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_kr.html", true);
                else if (Application.systemLanguage == SystemLanguage.Japanese)
                    GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_jp.html", true);
                else
                    GameMng.GetInstance().ShowURL("http://203.0.113.10/notice_en.html", true);
            }
        }

        if (ShowPopupUI != POPUPUI.NONE)
        {
            // A pending popup first resets to the home tab and then opens over it. STATUS is
            // opened with setBtn false, so the highlight stays on home.
            HideUI();
            Singleton<PlayData>.Instance.m_curUI = UITYPE.HOME;
            ChangeUI(Singleton<PlayData>.Instance.m_curUI, true);

            switch (ShowPopupUI)
            {
            case POPUPUI.STATUS:
                ChangeUI(UITYPE.STATUS, false);
                break;
            case POPUPUI.GUN_UPGRADE:
                GameMng.GetInstance().ShowGunLevelUpUI(Singleton<ResouceDB>.Instance.m_gunID);
                break;
            case POPUPUI.CHAR_UPGRADE:
                GameMng.GetInstance().ShowCharLevelUpUI(Singleton<ResouceDB>.Instance.m_charID);
                break;
            }

            // Cleared so the popup opens only on the Start that follows the request.
            ShowPopupUI = POPUPUI.NONE;
        }

        if (bHotTime)
            m_HotTimeLabel.gameObject.SetActive(true);
        else
            m_HotTimeLabel.gameObject.SetActive(false);
    }

    void ChkeckTutorialComplete()
    {
        if (GameMng.bTutorialComplete)
        {
            // The static flag is reset first so the reward message appears only once.
            GameMng.bTutorialComplete = false;

            GameMng.GetInstance().ShowMessageBoxResourceOK(Singleton<StringMng>.Instance.Get(1102), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Tutorial_reward);
            Singleton<ResouceDB>.Instance.EnableMailFlag(true);
        }
    }

    void CheckGhostPoint()
    {
        if (Singleton < ResouceDB >.Instance.m_ghostPoint > 0)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1085, Singleton<ResouceDB>.Instance.m_ghostPoint));
            // Reset after the message so the same points are not reported again.
            Singleton<ResouceDB>.Instance.ResetGhostPoint();
        }
    }

    System.Collections.IEnumerator CheckConsume()
    {
        // Market setup is delayed two seconds after Start.
        yield return new WaitForSeconds(2f);
        Singleton<Purchase>.Instance.InitMarket();
    }

    public void ShowUpgradeEffectUI(int nGunId, int nLevel, bool bGun)
    {
        m_UpgradeEffectUI.GetComponent<UpgradeEffectUI>().Init(nGunId, nLevel, bGun);
        m_UpgradeEffectUI.SetActive(true);
    }

    public void ShowGradeUI()
    {
        GameObject go = global::PrefabCacheMng.Instantiate("Prefab/UI/GradeTableUI", "GradeTableUI");

        // Setting transform.parent keeps the world transform, which alters localScale. The
        // prefab's own scale is saved and restored, and the popup is centred on the new parent.
        Vector3 scale = go.transform.localScale;
        go.transform.parent = transform.parent;
        go.transform.localScale = scale;
        go.transform.localPosition = Vector3.zero;
    }

    public void ShowAttendanceCheckUI()
    {
        GameObject go = global::PrefabCacheMng.Instantiate("Prefab/AttendanceCheckUI", "Prefab/AttendanceCheckUI");

        // Placed under the main menu's parent and rescaled the same way as in ShowGradeUI.
        Vector3 scale = go.transform.localScale;
        go.transform.parent = transform.parent;
        go.transform.localScale = scale;
        go.transform.localPosition = Vector3.zero;
    }

    public void SetLabel()
    {
        m_lbUserName.text = Singleton<ResouceDB>.Instance.m_userID;

        m_lbGold.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_gold);
        m_lbCash.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_cash);
        m_lbOrderMoney.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_orderMoney);
        m_lbLv.text = Singleton<StringMng>.Instance.Sum("Lv", Singleton<ResouceDB>.Instance.m_level);

        int nAP = Singleton<ResouceDB>.Instance.m_actionPointCur;
        // A negative action point count is shown as 0.
        if (nAP < 0)
            nAP = 0;

        m_lbActionPoint.text = nAP.ToString();

        m_icon.spriteName = Singleton<ShopTable>.Instance.GetCurIconName();

        string grade = Singleton<GradeTable>.Instance.GetGradeSpriteName(Singleton<ResouceDB>.Instance.m_pvpCount);

        m_GradeIcon.sprite2D = PrefabCacheMng.InstantiateSprite("Image/Grade/" + grade, grade);

        string gradeCount = Singleton<GradeTable>.Instance.GetGradeExpString(Singleton<ResouceDB>.Instance.m_pvpCount);

        // An empty progress string is displayed as Max.
        if (gradeCount.Equals(string.Empty))
            m_gradeCount.text = "Max";
        else
            m_gradeCount.text = gradeCount;

        m_GradeExp.fillAmount = Singleton<GradeTable>.Instance.GetGradeExpRate(Singleton<ResouceDB>.Instance.m_pvpCount);

        // 메일 업데이트 중복 호출 방지
        Singleton<UpdateFlag>.Instance.MainUpdate(false);
    }
    public void OnHomeBtn()
    {
        // m_BtnList is indexed by UITYPE, so the effect spawns at the tapped button.
        CreateSfx(m_BtnList[(int)UITYPE.HOME].transform.position);
        SetButton(UITYPE.HOME);
    }
    public void OnCampainBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.CAMPAIN].transform.position);
        SetButton(UITYPE.CAMPAIN);
    }
    public void OnPvpBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.PVP].transform.position);
        SetButton(UITYPE.PVP);
    }
    public void OnShopBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.SHOP].transform.position);
        SetButton(UITYPE.SHOP);
    }
    public void OnFriendBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.FRIEND].transform.position);
        // The friend button opens the follow view instead of switching tabs, so the selected tab
        // is unchanged.
        Singleton<FollowTable>.Instance.ShowFollow();
    }
    public void OnOptionBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.OPTION].transform.position);
        SetButton(UITYPE.OPTION);
    }

    public void OnMiniGameBtn()
    {
        CreateSfx(m_BtnList[(int)UITYPE.MINIGAME].transform.position);
        SetButton(UITYPE.MINIGAME);
    }

    void ChangeAni(UITYPE type, bool setBtn)
    {
        // Called with setBtn false from GoChild, GoParent and the STATUS popup, where the tab
        // buttons keep their current animation state.
        if (!setBtn)
            return;

        // HOME - FRIEND까지 Ui Ani 재생.
        if (((int)Singleton<PlayData>.Instance.m_curUI) <= (int)UITYPE.FRIEND)
        {
            UITweener [] tweener = m_BtnList[(int)Singleton<PlayData>.Instance.m_curUI].transform.FindChild("Icon").GetComponents<UITweener>();
            for (int i = 0; i < tweener.Length; ++i)
            {
                tweener[i].PlayReverse();
                tweener[i].enabled = true;
            }
        }

        UITweener [] tweener2 = m_BtnList[(int)type].GetComponentsInChildren<UITweener>();

        // Each tween of the new button restarts from its beginning and plays forward.
        for (int i = 0; i < tweener2.Length; ++i)
        {
            tweener2[i].PlayForward();
            tweener2[i].enabled = true;
            tweener2[i].ResetToBeginning();
        }
    }
    public void SetButton(UITYPE type)
    {
        if (CheckReady(type))
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1008));
            return;
        }
        else
        {
            // Reselecting the current tab does nothing, except SHOP. SHOP is always re-shown,
            // because HideUI and then ShowUI deactivate and reactivate its panel.
            if (m_bInit && Singleton<PlayData>.Instance.m_curUI == type && type != UITYPE.SHOP)
                return;

            ChangeUI(type, true);
        }
    }

    void CreateSfx(Vector3 pos)
    {
        // Spawns the touch effect from the named pool at the given position and resets its scale
        // to one.
        Transform prefab = PathologicalGames.PoolManager.Pools["TOUCH_SFX"].prefabs["SFX_MenuTouch"];
        PathologicalGames.SpawnPool spawnPool = PathologicalGames.PoolManager.Pools["TOUCH_SFX"];
        Transform fieldinstance = spawnPool.Spawn(prefab, pos, Quaternion.identity);
        fieldinstance.localScale = Vector3.one;
    }

    void ChangeUI(UITYPE type, bool setBtn)
    {
        // Every panel is hidden first, so only the panel for type ends up active.
        HideUI();

        // 버튼의 텍스쳐 변경
        ChangeAni(type, setBtn);

        Singleton<PlayData>.Instance.m_curUI = type;

        if (setBtn)
            m_Select.transform.position = m_BtnList[(int)Singleton<PlayData>.Instance.m_curUI].transform.position;
        ShowUI(Singleton<PlayData>.Instance.m_curUI);
    }
    public void GoChild(UITYPE type)
    {
        // GoChild and GoParent switch panels without moving the marker or playing button tweens;
        // the mail panel's close returns to HOME this way.
        ChangeUI(type, false);
    }
    public void GoParent(UITYPE type)
    {
        ChangeUI(type, false);
    }
    bool CheckReady(UITYPE type)
    {
        return false;
    }
    void HideUI()
    {
        for (int i = 0; i < m_UiObjectList.Length; ++i)
        {
            m_UiObjectList[i].SetActive(false);
        }
    }
    void ShowUI(UITYPE type)
    {
        // m_UiObjectList needs an entry for each UITYPE passed here, since the value is used as an
        // index.
        m_UiObjectList[(int)type].SetActive(true);
    }

    void LateUpdate()
    {
        if (Singleton<UpdateFlag>.Instance.mainUpdate)
        {
            // 라벨 갱신
            SetLabel();
        }
        if (Singleton<ResouceDB>.Instance.IsPointMax())
        {
            m_lbActionPointTime.text = "Max";
        }
        else
        {
            _time = ActionPointTimer.GetInstance().GetTime();
            // A timer at or below zero is shown as 00:00.
            if (_time <= 0.0f)
            {
                m_lbActionPointTime.text = string.Format("00:00");
            }
            else
            {
                // The cast applies before the division. For example, 125.7 seconds becomes 125,
                // giving 2 minutes and 5 seconds, shown as "02 : 05".
                _min = (int)_time / 60;
                _sec = (int)_time % 60;
                m_lbActionPointTime.text = string.Format("{0:D2} : {1:D2}", _min, _sec);
            }
        }

        if (DebugStatInfo.gameObject.activeSelf)
        {
            // The stat rate depends on the selected gun's level and type. The CalcStat calls write
            // their text through ref strings, which are then joined one per line.
            float rate = Singleton<GunUpgradeTable>.Instance.GetStatRate(
                Singleton<GunTable>.Instance.GetGunLevel(Singleton<PlayerData>.Instance.selectGun.m_gunID),
                Singleton<PlayerData>.Instance.selectGun.m_gunType);

            string strAIm = string.Empty;
            string strAimSize = string.Empty;
            string strReload = string.Empty;
            string strSetupSpeed = string.Empty;
            string strMoveSpeed = string.Empty;
            CalcStat.CalcTotalAimTime(rate, ref strAIm);
            CalcStat.CalcTotalAimSize(rate, ref strAimSize);
            CalcStat.CalcTotalReload(rate, ref strReload);
            CalcStat.CalcTotalSetupSpeed(ref strSetupSpeed);
            CalcStat.CalcTotalPartsMoveSpeed(ref strMoveSpeed);

            DebugStatInfo.text = string.Format("{0}\n{1}\n{2}\n{3}\n{4}", strMoveSpeed, strAIm, strAimSize, strReload, strSetupSpeed);
        }
    }

    public void GoBuyCrystal()
    {
        // Presets the shop tab before OnShopBtn opens the shop.
        ShopUI.selectShop = ShopTable.Shop_Type.CRYSTAL;
        OnShopBtn();
    }
    public void GoBuyGold()
    {
        ShopUI.selectShop = ShopTable.Shop_Type.GOLD;
        OnShopBtn();
    }
    public void GoBuyPremium()
    {
        ShopUI.selectShop = ShopTable.Shop_Type.PREMIUM_GUN;
        OnShopBtn();
    }
    public void GoBuyActionPoint()
    {
        // Action points go through ResourceChkMng rather than opening the shop directly.
        ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
    }
    public void GoBuyChar(int charID)
    {
        CharacterTable.CharcterData data = Singleton<CharacterTable>.Instance.GetChar(charID);

        if (data != null)
        {
            // Skin number 1 maps to the character tab and any other number to the character skin
            // tab. An unknown ID leaves the UI unchanged.
            if (data.m_skinNo == 1)
            {
                ShopUI.selectShop = ShopTable.Shop_Type.CHARACTER;
                Shop_Item.SetselectID(charID, ShopTable.Shop_Type.CHARACTER);
            }
            else
            {
                ShopUI.selectShop = ShopTable.Shop_Type.CHARACTER_SKIN;
                Shop_Item.SetselectID(charID, ShopTable.Shop_Type.CHARACTER_SKIN);
            }
            OnShopBtn();
        }
    }

    public void GoBuyGun(int gunID)
    {
        GunTable.GunData data = Singleton<GunTable>.Instance.GetGun(gunID);

        if (data != null)
        {
            // Premium guns take precedence. Otherwise skin number 0 selects the gun tab and any
            // other number the gun skin tab.
            if (data.m_premium)
            {
                ShopUI.selectShop = ShopTable.Shop_Type.PREMIUM_GUN;
                Shop_Item.SetselectID(gunID, ShopTable.Shop_Type.PREMIUM_GUN);
            }
            else
            {
                if (data.m_skinNum == 0)
                {
                    ShopUI.selectShop = ShopTable.Shop_Type.GUN;
                    Shop_Item.SetselectID(gunID, ShopTable.Shop_Type.GUN);
                }
                else
                {
                    ShopUI.selectShop = ShopTable.Shop_Type.GUN_SKIN;
                    Shop_Item.SetselectID(gunID, ShopTable.Shop_Type.GUN_SKIN);
                }
            }
            OnShopBtn();
        }
    }
    public void GoBuyIcon(int iconID)
    {
        ShopUI.selectShop = ShopTable.Shop_Type.ICON;
        Shop_Item.SetselectID(iconID, ShopTable.Shop_Type.ICON);
        OnShopBtn();
    }
    public void GoBuyBullet()
    {
        ShopUI.selectShop = ShopTable.Shop_Type.BULLET;
        OnShopBtn();
    }
}
