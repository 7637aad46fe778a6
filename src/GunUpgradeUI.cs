using UnityEngine;

/// <summary>
/// The gun upgrade window (Prefab/UI/GunUpgradeUI, GameMng.ShowGunLevelUpUI). Shows the current -> next level's attack and stats
/// and the upgrade cost; OnUpgrade asks the server for the upgrade. The reply (ResponseGunLevel) releases bClickEnable and
/// redraws with RefreshData.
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
		// The cost is the current level row's cost (level 0 -> 1 uses the level 0 row)
		m_Cost.text = bMax ? "-" : Singleton<Util>.Instance.GetNumberFormat(Singleton<GunUpgradeTable>.Instance.GetUpgradeCost(level));
		m_UpgradeBtn.isEnabled = !bMax;
		m_GunSprite.sprite2D = Resources.Load(gun.GetGunImagePath(), typeof(Sprite)) as Sprite;
	}

	/// <summary>Upgrade button. The server answers a shortage of gold and the like (100 -> the gold shop prompt).</summary>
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
