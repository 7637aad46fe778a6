using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 아이콘 변경 화면 (MainUI.UITYPE.ICON). 상점표의 아이콘을 하나씩 넘겨 보며(OnLeft/OnRight)
/// 가진 아이콘은 장착(OnChangeBtn → Equip), 없는 아이콘은 상점(MainUI.GoBuyIcon)으로 간다.
/// 처음 열 때는 장착 중인 아이콘을 보여준다. 아이콘 id 는 상점표 줄의 value.
/// </summary>
public class IconChangeUI : UiBase
{
	public UISprite m_Icon;
	public UILabel m_Name;
	public GameObject m_Equip;		// 장착 중 표시
	public GameObject m_Lock;		// 가지지 않은 아이콘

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
		// 이미 장착한 아이콘은 요청하지 않는다
		else if (iconID != Singleton<ResouceDB>.Instance.selectIcon)
			UserRequestController.GetInstance().Equip(UserRequestController.REQ_TYPE.Icon, iconID);
	}

	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	void LateUpdate()
	{
		// 장착 응답(ResponseEquip) 뒤 한 번 다시 그린다
		if (Singleton<UpdateFlag>.Instance.iconSelectUpdate)
		{
			UpdateItem();
			Singleton<UpdateFlag>.Instance.IconSelectUpdata(false);
		}
	}
}
