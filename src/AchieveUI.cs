using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Achievements screen (MainUI.UITYPE.ACHIEVE): one row per AchieveTable achievement with its title,
/// description and progress. A reached achievement whose reward is not yet received shows its receive
/// button, which asks the server for the reward (it arrives as mail). Redrawn when achieveUpdate is set.
/// </summary>
public class AchieveUI : UiBase
{
	public UIGrid grid;
	public GameObject itemPrefab;	// a row: labels Title, Desc, Value and the button GetBtn

	List<GameObject> m_itemList = new List<GameObject>();

	public override void OnEnable()
	{
		base.OnEnable();
		SetList();
	}

	void SetList()
	{
		for (int i = 0; i < m_itemList.Count; i++)
			Destroy(m_itemList[i]);
		m_itemList.Clear();

		foreach (KeyValuePair<int, AchieveTable.AchieveData> pair in Singleton<AchieveTable>.Instance.m_achieveList)
		{
			AchieveTable.AchieveData data = pair.Value;
			GameObject item = NGUITools.AddChild(grid.gameObject, itemPrefab);
			item.name = data.id.ToString();
			item.transform.FindChild("Title").GetComponent<UILabel>().text = data.title;
			item.transform.FindChild("Desc").GetComponent<UILabel>().text = data.desc;
			item.transform.FindChild("Value").GetComponent<UILabel>().text = string.Format("{0} / {1}", data.GetValue(), data.goal);

			GameObject btn = item.transform.FindChild("GetBtn").gameObject;
			btn.SetActive(data.IsNew());
			btn.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => UserRequestController.GetInstance().QuestSend(data.id)));
			m_itemList.Add(item);
		}
		grid.repositionNow = true;
	}

	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	void LateUpdate()
	{
		// Set by the user data and quest replies (AchieveTable.SetAchieveValue / SetGetFlagSet)
		if (Singleton<UpdateFlag>.Instance.achieveUpdate)
		{
			Singleton<UpdateFlag>.Instance.AchieveUpdate(false);
			SetList();
		}
	}
}
