using UnityEngine;

/// <summary>
/// The character upgrade window (Prefab/UI/CharUpgradeUI, GameMng.ShowCharLevelUpUI). Shows the current -> next level's health and stats
/// and the upgrade cost; OnUpgrade asks the server for the upgrade. The reply (ResponseCharacterLevel) releases bClickEnable and
/// redraws with RefreshData.
/// </summary>
public class CharUpgradeUI : UiBase
{
	public static CharUpgradeUI Instance;
	public static bool bClickEnable = true;

	public UISprite m_CharIcon;
	public UILabel m_Name;
	public UILabel m_Level;
	public UILabel m_Desc;
	public UILabel m_Cost;
	public UIButton m_UpgradeBtn;

	int m_charID;

	public void Show(int charID)
	{
		Instance = this;
		bClickEnable = true;
		gameObject.SetActive(true);
		RefreshData(charID);
	}

	public void RefreshData(int id)
	{
		m_charID = id;
		CharacterTable.CharcterData charData = Singleton<CharacterTable>.Instance.GetChar(id);
		int level = Singleton<CharacterTable>.Instance.GetCharLevel(id);
		bool bMax = level >= Singleton<CharacterUpgradeTable>.Instance.GetUpgradeMax();
		int next = bMax ? level : level + 1;

		m_Name.text = charData.m_name;
		m_Level.text = bMax ? string.Format("LV {0} MAX", level) : string.Format("LV {0} -> LV {1}", level, next);
		m_Desc.text = string.Format("HP {0} -> {1}\nSTAT +{2}% -> +{3}%",
			charData.GetTotalHP(level), charData.GetTotalHP(next),
			Singleton<CharacterUpgradeTable>.Instance.GetStatRate(level, 1).ToString("f2"),
			Singleton<CharacterUpgradeTable>.Instance.GetStatRate(next, 1).ToString("f2"));
		m_Cost.text = bMax ? "-" : Singleton<Util>.Instance.GetNumberFormat(Singleton<CharacterUpgradeTable>.Instance.GetUpgradeCost(level));
		m_UpgradeBtn.isEnabled = !bMax;
		m_CharIcon.spriteName = charData.m_iconName;
	}

	/// <summary>Upgrade button. The server answers a shortage of gold and the like (100 -> the gold shop prompt).</summary>
	public void OnUpgrade()
	{
		int level = Singleton<CharacterTable>.Instance.GetCharLevel(m_charID);
		if (!bClickEnable || level >= Singleton<CharacterUpgradeTable>.Instance.GetUpgradeMax())
			return;

		bClickEnable = false;
		UserRequestController.GetInstance().CharacterLevelUpdate(m_charID, level + 1);
	}

	public void OnClose()
	{
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
