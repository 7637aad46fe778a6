using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The icon change screen (MainUI.UITYPE.ICON). Pages through the shop table's icons one by one (OnLeft/OnRight):
/// an owned icon can be equipped (OnChangeBtn -> Equip), one not owned leads to the shop (MainUI.GoBuyIcon).
/// It first opens on the equipped icon. An icon's id is its shop table row's value.
/// </summary>
public class IconChangeUI : UiBase
{
	public UISprite m_Icon;
	public UILabel m_Name;
	public GameObject m_Equip;		// Equipped mark
	public GameObject m_Lock;		// An icon not owned

	List<int> m_iconList = new List<int>();
	int m_index = 0;

	public override void OnEnable()
	{
		base.OnEnable();

		m_iconList.Clear();
		foreach (KeyValuePair<int, ShopTable.ShopData> pair in Singleton<ShopTable>.Instance.iconList)
			m_iconList.Add(pair.Value.value);

		m_index = Mathf.Max(0, m_iconList.IndexOf(Singleton<ResouceDB>.Instance.selectIcon));
		UpdateItem();
	}

	void UpdateItem()
	{
		if (m_iconList.Count == 0)
			return;

		int iconID = m_iconList[m_index];
		m_Name.text = Singleton<ShopTable>.Instance.GetIconName(iconID);
		m_Icon.spriteName = Singleton<ShopTable>.Instance.GetIconImage(iconID);
		m_Equip.SetActive(iconID == Singleton<ResouceDB>.Instance.selectIcon);
		m_Lock.SetActive(!Singleton<ShopTable>.Instance.HaveIcon(iconID));
	}

	public void OnLeft()
	{
		if (m_iconList.Count == 0)
			return;

		m_index = (m_index + m_iconList.Count - 1) % m_iconList.Count;
		UpdateItem();
	}

	public void OnRight()
	{
		if (m_iconList.Count == 0)
			return;

		m_index = (m_index + 1) % m_iconList.Count;
		UpdateItem();
	}

	public void OnChangeBtn()
	{
		if (m_iconList.Count == 0)
			return;

		int iconID = m_iconList[m_index];
		if (!Singleton<ShopTable>.Instance.HaveIcon(iconID))
			MainUI.GetInstance().GoBuyIcon(iconID);
		// An icon already equipped is not requested
		else if (iconID != Singleton<ResouceDB>.Instance.selectIcon)
			UserRequestController.GetInstance().Equip(UserRequestController.REQ_TYPE.Icon, iconID);
	}

	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	void LateUpdate()
	{
		// Redraws once after the equip reply (ResponseEquip)
		if (Singleton<UpdateFlag>.Instance.iconSelectUpdate)
		{
			UpdateItem();
			Singleton<UpdateFlag>.Instance.IconSelectUpdata(false);
		}
	}
}
