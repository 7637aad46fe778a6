using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// The achievement sheet (AchieveTable) and which rewards were taken. Progress is read from the user's record by type,
/// and the server (RequestQuestSend) sends the reward by mail.
/// </summary>
public class AchieveTable : Singleton<AchieveTable>
{
	public enum ACHIEVE_TYPE
	{
		BATTLE,		// Battles played
		WIN,		// Wins
		MASTER,		// Campaign chapters mastered
	}

	public class AchieveData
	{
		public int id;
		public string title;
		public string desc;
		public ACHIEVE_TYPE type;
		public int goal;
		public bool bGet;		// Reward taken

		public int GetValue()
		{
			switch (type)
			{
			case ACHIEVE_TYPE.BATTLE:
				return Singleton<ResouceDB>.Instance.m_pvpCount;
			case ACHIEVE_TYPE.WIN:
				return Singleton<ResouceDB>.Instance.m_totalWins;
			default:
				return Singleton<AiTable>.Instance.GetMasterCount();
			}
		}

		// Achieved, but the reward not taken yet
		public bool IsNew()
		{
			return !bGet && GetValue() >= goal;
		}
	}

	public readonly Dictionary<int, AchieveData> m_achieveList = new Dictionary<int, AchieveData>();

	public void LoadData()
	{
		m_achieveList.Clear();

		DocsData docs = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.AchieveTable);
		if (docs)
		{
			ArrayList keys = docs.getLocalizeRowKeyList();
			for (int i = 0; i < keys.Count; ++i)
			{
				string key = keys[i].ToString();
				AchieveData data = new AchieveData();
				data.id = int.Parse(key);
				data.title = docs.get<string>(key, "title");
				data.desc = docs.get<string>(key, "desc");
				data.type = (ACHIEVE_TYPE)System.Enum.Parse(typeof(ACHIEVE_TYPE), docs.get<string>(key, "type"));
				data.goal = docs.get<int>(key, "goal");
				m_achieveList.Add(data.id, data);
			}
		}
	}

	public bool HaveNew()
	{
		foreach (KeyValuePair<int, AchieveData> pair in m_achieveList)
		{
			if (pair.Value.IsNew())
				return true;
		}
		return false;
	}

	// The server's quest_list = ids of the achievements whose reward was taken
	public void SetAchieveValue(List<int> questList)
	{
		foreach (KeyValuePair<int, AchieveData> pair in m_achieveList)
			pair.Value.bGet = questList.Contains(pair.Key);

		Singleton<UpdateFlag>.Instance.AchieveUpdate(true);
	}

	public void SetGetFlagSet(int questID)
	{
		if (m_achieveList.ContainsKey(questID))
			m_achieveList[questID].bGet = true;

		Singleton<UpdateFlag>.Instance.AchieveUpdate(true);
	}
}
