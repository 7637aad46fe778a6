using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// The campaign (AI battle) sheet. One row is one level of a chapter, and each chapter uses one gun.
/// The tutorial chapter (ConstData.Tutorial_Chapter) is kept apart, not in m_ChapterList.
/// </summary>
public class AiTable : Singleton<AiTable>
{
	// Campaign chapters (keys 1 to CampaignMax)
	public readonly Dictionary<int, Chapter> m_ChapterList = new Dictionary<int, Chapter>();
	Chapter m_tutorialChapter;

	public Chapter m_curChapter;
	public LevelData m_curLevelData;
	public CharacterTable.CharcterData m_AiCharData;	// The opponent's character

	public void LoadData()
	{
		m_ChapterList.Clear();
		m_tutorialChapter = null;

		DocsData docs = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.AiTable);
		if (docs)
		{
			ArrayList keys = docs.getRowKeyList();
			for (int i = 0; i < keys.Count; ++i)
			{
				string key = keys[i].ToString();
				int chapterID = docs.get<int>(key, "chapter");

				LevelData data = new LevelData();
				data.m_level = docs.get<int>(key, "level");
				data.m_aiGunID = docs.get<int>(key, "ai_gun_id");
				data.m_charID = docs.get<int>(key, "char_id");
				data.m_charLevel = docs.get<int>(key, "char_level");
				data.m_gunLevel = docs.get<int>(key, "gun_level");
				data.m_rank = docs.get<string>(key, "rank");
				data.m_icon = docs.get<string>(key, "icon");
				data.m_cost = docs.get<int>(key, "cost");
				data.m_gold = docs.get<int>(key, "gold");
				data.m_stat = docs.get<int>(key, "stat");
				data.m_winCount = docs.get<int>(key, "win_count");
				for (int n = 0; n < 4; ++n)
				{
					data.m_assembleTime[n] = docs.get<float>(key, StringMng.Instance.Sum("assemble_time", n + 1));
					data.m_partID[n] = docs.get<int>(key, StringMng.Instance.Sum("part_id", n + 1));
				}
				data.m_bulletLoadTime = docs.get<float>(key, "bullet_load_time");
				data.m_shootTime = docs.get<float>(key, "shoot_time");

				Chapter chapter;
				if (chapterID == Singleton<ConstData>.Instance.Tutorial_Chapter)
				{
					if (m_tutorialChapter == null)
						m_tutorialChapter = new Chapter(chapterID, docs.get<int>(key, "gun_id"));
					chapter = m_tutorialChapter;
				}
				else if (chapterID >= 1 && chapterID <= Singleton<ConstData>.Instance.CampaignMax)
				{
					if (!m_ChapterList.ContainsKey(chapterID))
						m_ChapterList.Add(chapterID, new Chapter(chapterID, docs.get<int>(key, "gun_id")));
					chapter = m_ChapterList[chapterID];
				}
				else
				{
					continue;
				}

				chapter.m_levelList[data.m_level] = data;
			}
		}
	}

	public Chapter GetChapter(int chapterID)
	{
		if (m_ChapterList.ContainsKey(chapterID))
			return m_ChapterList[chapterID];

		Debug.LogError("AiTable.GetChapter id not found. id = " + chapterID);
		return null;
	}

	/// <summary>
	/// The server's campaign progress: chapter chapter[i] is cleared up to level chapterLevel[i] (= the level to play next).
	/// Chapters not listed start from the beginning. The client does not use the chapter rank (chapterRank).
	/// </summary>
	public void SetChapters(List<int> chapter, List<int> chapterLevel, List<int> chapterRank)
	{
		foreach (KeyValuePair<int, Chapter> pair in m_ChapterList)
			pair.Value.SetProgress(0);

		for (int i = 0; i < chapter.Count; i++)
		{
			if (m_ChapterList.ContainsKey(chapter[i]))
				m_ChapterList[chapter[i]].SetProgress(chapterLevel[i]);
		}
	}

	// Number of chapters with every level cleared
	public int GetMasterCount()
	{
		int count = 0;
		foreach (KeyValuePair<int, Chapter> pair in m_ChapterList)
		{
			if (pair.Value.IsMaster())
				count++;
		}
		return count;
	}

	// Sets up the battle at the selected chapter's current level
	public void SetCurChapter(int chapterID)
	{
		m_curChapter = m_ChapterList[chapterID];
		SetCurLevel();
	}

	// Replay after a win: on to the next level
	public void SetNextLevel()
	{
		m_curChapter.ClearLevel();
		SetCurLevel();
	}

	public void SetTutorial()
	{
		m_curChapter = m_tutorialChapter;
		m_curChapter.m_curLevel = 0;
		SetCurLevel();
	}

	void SetCurLevel()
	{
		m_curLevelData = m_curChapter.GetLevelData();
		m_AiCharData = Singleton<CharacterTable>.Instance.GetChar(m_curLevelData.m_charID);
	}

	// Plays with the chapter's gun
	public void SetCampaignPlayerGun()
	{
		Singleton<PlayerData>.Instance.SetGunData(m_curChapter.m_gunID);
	}

	// Modes with no opponent (mini game, ghost making)
	public void SetEmptyChar()
	{
		m_AiCharData = Singleton<CharacterTable>.Instance.GetChar(Singleton<ConstData>.Instance.EmptyCharID);
	}

	/// <summary>
	/// One chapter. m_clearLevel is the number of levels cleared, m_curLevel the selected level (training can replay a cleared level).
	/// When m_curLevel equals the number of levels, the chapter is mastered.
	/// </summary>
	public class Chapter
	{
		public int m_chapterID;
		public int m_gunID;
		public int m_curLevel;
		public int m_clearLevel;
		public readonly Dictionary<int, LevelData> m_levelList = new Dictionary<int, LevelData>();

		public Chapter(int chapterID, int gunID)
		{
			m_chapterID = chapterID;
			m_gunID = gunID;
		}

		public void SetProgress(int clearLevel)
		{
			m_clearLevel = System.Math.Min(clearLevel, m_levelList.Count);
			m_curLevel = m_clearLevel;
		}

		// Won the current level
		public void ClearLevel()
		{
			if (m_curLevel == m_clearLevel)
				m_clearLevel++;
			m_curLevel++;
		}

		public string GetGunName()
		{
			return Singleton<GunTable>.Instance.GetGunName(m_gunID);
		}

		public string GetGunDesc()
		{
			return Singleton<GunTable>.Instance.GetGunDesc(m_gunID);
		}

		public LevelData GetLevelData()
		{
			return m_levelList[m_curLevel];
		}

		public bool IsMaster()
		{
			return m_clearLevel >= m_levelList.Count;
		}

		// The selected level is past every level (mastered)
		public bool IsMaxLevel()
		{
			return m_curLevel >= m_levelList.Count;
		}

		// The level just played is the last level
		public bool IsMaxLevelForResult()
		{
			return m_curLevel >= m_levelList.Count - 1;
		}

		// A level already cleared (no reward)
		public bool IsClearStage()
		{
			return m_curLevel < m_clearLevel;
		}

		// Training: back and forth within the cleared levels
		public void NextLevel()
		{
			if (m_curLevel < m_clearLevel)
				m_curLevel++;
		}

		public void SubLevel()
		{
			if (m_curLevel > 0)
				m_curLevel--;
		}
	}

	/// <summary>
	/// One level: the AI opponent's character, gun, assembly/load/shoot times and reward.
	/// </summary>
	public class LevelData
	{
		public int m_level;				// From 0 (shown +1)
		public int m_charID;
		public int m_charLevel;
		public int m_aiGunID;
		public int m_gunLevel;
		public string m_rank;
		public string m_icon;
		public int m_cost;				// Action points
		public int m_gold;				// Clear reward
		public int m_stat;
		public int m_winCount;			// Number of hearts
		public float[] m_assembleTime = new float[4];	// Assembly time per part
		public int[] m_partID = new int[4];				// parts_no of the AI's gun
		public float m_bulletLoadTime;
		public float m_shootTime;

		public string GetIconSpriteName()
		{
			return m_icon;
		}
	}
}
