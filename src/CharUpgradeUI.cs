using UnityEngine;

/// <summary>
/// 캐릭터 강화 창 (Prefab/UI/CharUpgradeUI, GameMng.ShowCharLevelUpUI). 현재 → 다음 레벨의 체력과 능력치,
/// 강화 비용을 보여주고 OnUpgrade 로 서버에 강화를 요청한다. 응답(ResponseCharacterLevel)이 bClickEnable 을 풀고
/// RefreshData 로 다시 그린다.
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

	/// <summary>강화 버튼. 골드 부족 등은 서버가 답한다 (100 → 골드 상점 안내).</summary>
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
