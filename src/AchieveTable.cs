using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// 업적 시트(AchieveTable)와 보상 수령 여부. 진행도는 type 에 따라 유저 기록에서 읽고,
/// 보상은 서버(RequestQuestSend)가 우편으로 보낸다.
/// </summary>
public class AchieveTable : Singleton<AchieveTable>
{
	public enum ACHIEVE_TYPE
	{
		BATTLE,		// 대전 수
		WIN,		// 승리 수
		MASTER,		// 마스터한 캠페인 챕터 수
	}

	public class AchieveData
	{
		public int id;
		public string title;
		public string desc;
		public ACHIEVE_TYPE type;
		public int goal;
		public bool bGet;		// 보상 받음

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

		// 달성했는데 아직 보상을 안 받음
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

	// 서버의 quest_list = 보상을 받은 업적 id 목록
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
