using UnityEngine;

/// <summary>
/// 총 강화 창 (Prefab/UI/GunUpgradeUI, GameMng.ShowGunLevelUpUI). 현재 → 다음 레벨의 공격력과 능력치,
/// 강화 비용을 보여주고 OnUpgrade 로 서버에 강화를 요청한다. 응답(ResponseGunLevel)이 bClickEnable 을 풀고
/// RefreshData 로 다시 그린다.
/// </summary>
public class GunUpgradeUI : UiBase
{
	public static GunUpgradeUI Instance;
	public static bool bClickEnable = true;

	public UI2DSprite m_GunSprite;
	public UILabel m_Name;
	public UILabel m_Level;
	public UILabel m_Desc;
	public UILabel m_Cost;
	public UIButton m_UpgradeBtn;

	int m_gunID;

	public void Show(int gunID)
	{
		Instance = this;
		bClickEnable = true;
		gameObject.SetActive(true);
		RefreshData(gunID);
	}

	public void RefreshData(int id)
	{
		m_gunID = id;
		GunTable.GunData gun = Singleton<GunTable>.Instance.GetGun(id);
		int level = Singleton<GunTable>.Instance.GetGunLevel(id);
		bool bMax = level >= Singleton<GunUpgradeTable>.Instance.GetGunUpgradeMax();
		int next = bMax ? level : level + 1;

		m_Name.text = gun.m_name;
		m_Level.text = bMax ? string.Format("LV {0} MAX", level) : string.Format("LV {0} -> LV {1}", level, next);
		m_Desc.text = string.Format("DAMAGE {0} -> {1}\nALL STAT +{2}% -> +{3}%",
			GunTable.GetTotalGunDamageRound(gun.m_baseDamage, gun.m_levelup_damage, level),
			GunTable.GetTotalGunDamageRound(gun.m_baseDamage, gun.m_levelup_damage, next),
			Singleton<GunUpgradeTable>.Instance.GetStatRate(level, gun.m_gunType).ToString("f2"),
			Singleton<GunUpgradeTable>.Instance.GetStatRate(next, gun.m_gunType).ToString("f2"));
		// 비용은 지금 레벨 줄의 cost (0 레벨 → 1 레벨은 0 레벨 줄)
		m_Cost.text = bMax ? "-" : Singleton<Util>.Instance.GetNumberFormat(Singleton<GunUpgradeTable>.Instance.GetUpgradeCost(level));
		m_UpgradeBtn.isEnabled = !bMax;
		m_GunSprite.sprite2D = Resources.Load(gun.GetGunImagePath(), typeof(Sprite)) as Sprite;
	}

	/// <summary>강화 버튼. 골드 부족 등은 서버가 답한다 (100 → 골드 상점 안내).</summary>
	public void OnUpgrade()
	{
		int level = Singleton<GunTable>.Instance.GetGunLevel(m_gunID);
		if (!bClickEnable || level >= Singleton<GunUpgradeTable>.Instance.GetGunUpgradeMax())
			return;

		bClickEnable = false;
		UserRequestController.GetInstance().GunLevelUpdate(m_gunID, level + 1);
	}

	public void OnClose()
	{
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
