using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The character change screen (MainUI.UITYPE.CHARCHANGE). Pages through the character table one by one (OnLeft/OnRight):
/// an owned character can be equipped (OnChangeBtn -> Equip), one not owned leads to the shop (OnBuyChar); OnLevelUp opens the upgrade window.
/// It first opens on the equipped character.
/// </summary>
public class CharChangeUI : UiBase
{
	public static CharChangeUI g_CharChangeUI;

	public UI2DSprite m_CharSprite;
	public UILabel m_Name;
	public UILabel m_Level;
	public UILabel m_Desc;
	public GameObject m_Equip;		// Equipped mark
	public GameObject m_Lock;		// A character not owned
	public UIButton m_ChangeBtn;
	public UIButton m_ShopBtn;

	List<int> m_charList = new List<int>();
	int m_index = 0;

	public override void OnEnable()
	{
		base.OnEnable();
		g_CharChangeUI = this;

		// The empty character (shown when there is no opponent) cannot be chosen
		m_charList.Clear();
		foreach (KeyValuePair<int, CharacterTable.CharcterData> pair in Singleton<CharacterTable>.Instance.m_charList)
		{
			if (pair.Key != Singleton<ConstData>.Instance.EmptyCharID)
				m_charList.Add(pair.Key);
		}
		m_charList.Sort();

		m_index = Mathf.Max(0, m_charList.IndexOf(Singleton<ResouceDB>.Instance.m_charID));
		UpdateItem();
	}

	int CurCharID()
	{
		return m_charList[m_index];
	}

	/// <summary>Redraws the character shown (after a level, ownership or equip change).</summary>
	public void UpdateItem()
	{
		if (m_charList.Count == 0)
			return;

		int charID = CurCharID();
		CharacterTable.CharcterData charData = Singleton<CharacterTable>.Instance.GetChar(charID);
		int level = Singleton<CharacterTable>.Instance.GetCharLevel(charID);
		bool bHave = Singleton<CharacterTable>.Instance.HaveChar(charID);

		m_Name.text = charData.m_name;
		m_Level.text = string.Format("LV {0}", level);
		m_Desc.text = Singleton<StringMng>.Instance.Sum(Singleton<StringMng>.Instance.Get(1151, charData.GetTotalHP(level)), "\n", charData.GetDesc(false));
		m_CharSprite.sprite2D = Resources.Load(charData.GetMainImagePath(), typeof(Sprite)) as Sprite;

		m_Equip.SetActive(charID == Singleton<ResouceDB>.Instance.m_charID);
		m_Lock.SetActive(!bHave);
		m_ChangeBtn.isEnabled = bHave;
		m_ShopBtn.gameObject.SetActive(!bHave);
	}

	public void OnLeft()
	{
		if (m_charList.Count == 0)
			return;

		m_index = (m_index + m_charList.Count - 1) % m_charList.Count;
		UpdateItem();
	}

	public void OnRight()
	{
		if (m_charList.Count == 0)
			return;

		m_index = (m_index + 1) % m_charList.Count;
		UpdateItem();
	}

	public void OnChangeBtn()
	{
		int charID = CurCharID();
		if (Singleton<CharacterTable>.Instance.HaveChar(charID))
		{
			// A character already equipped is not requested
			if (charID != Singleton<ResouceDB>.Instance.m_charID)
				UserRequestController.GetInstance().Equip(UserRequestController.REQ_TYPE.Char, charID);
		}
		else
		{
			MainUI.GetInstance().GoBuyChar(charID);
		}
	}

	public void OnBuyChar()
	{
		MainUI.GetInstance().GoBuyChar(CurCharID());
	}

	public void OnLevelUp()
	{
		GameMng.GetInstance().ShowCharLevelUpUI(CurCharID());
	}

	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	void LateUpdate()
	{
		// Redraws once after the equip reply (ResponseEquip)
		if (Singleton<UpdateFlag>.Instance.charSelectUpdate)
		{
			UpdateItem();
			Singleton<UpdateFlag>.Instance.CharSelectUpdate(false);
		}
	}
}
