using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 캐릭터 변경 화면 (MainUI.UITYPE.CHARCHANGE). 캐릭터표의 캐릭터를 하나씩 넘겨 보며(OnLeft/OnRight)
/// 가진 캐릭터는 장착(OnChangeBtn → Equip), 없는 캐릭터는 상점(OnBuyChar), 강화 창(OnLevelUp)으로 간다.
/// 처음 열 때는 장착 중인 캐릭터를 보여준다.
/// </summary>
public class CharChangeUI : UiBase
{
	public static CharChangeUI g_CharChangeUI;

	public UI2DSprite m_CharSprite;
	public UILabel m_Name;
	public UILabel m_Level;
	public UILabel m_Desc;
	public GameObject m_Equip;		// 장착 중 표시
	public GameObject m_Lock;		// 가지지 않은 캐릭터
	public UIButton m_ChangeBtn;
	public UIButton m_ShopBtn;

	List<int> m_charList = new List<int>();
	int m_index = 0;

	public override void OnEnable()
	{
		base.OnEnable();
		g_CharChangeUI = this;

		// 빈 캐릭터(상대 없음 표시용)는 고를 수 없다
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

	/// <summary>보고 있는 캐릭터를 다시 그린다 (레벨, 보유, 장착 변경 뒤).</summary>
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
			// 이미 장착한 캐릭터는 요청하지 않는다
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
		// 장착 응답(ResponseEquip) 뒤 한 번 다시 그린다
		if (Singleton<UpdateFlag>.Instance.charSelectUpdate)
		{
			UpdateItem();
			Singleton<UpdateFlag>.Instance.CharSelectUpdate(false);
		}
	}
}
