using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// 캠페인(AI 대전) 시트. 한 줄이 챕터의 한 단계(level)이고, 챕터마다 하나의 총을 쓴다.
/// 튜토리얼 챕터(ConstData.Tutorial_Chapter)는 m_ChapterList 에 넣지 않고 따로 둔다.
/// </summary>
public class AiTable : Singleton<AiTable>
{
	// 캠페인 챕터 (키 1 ~ CampaignMax)
	public readonly Dictionary<int, Chapter> m_ChapterList = new Dictionary<int, Chapter>();
	Chapter m_tutorialChapter;

	public Chapter m_curChapter;
	public LevelData m_curLevelData;
	public CharacterTable.CharcterData m_AiCharData;	// 상대 캐릭터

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
	/// 서버의 캠페인 진행. chapter[i] 챕터는 chapterLevel[i] 단계까지 깼다 (= 다음에 할 단계).
	/// 목록에 없는 챕터는 처음부터. 챕터 랭크(chapterRank)는 클라이언트에서 쓰지 않는다.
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

	// 모든 단계를 깬 챕터 수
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

	// 선택한 챕터의 현재 단계로 대전 준비
	public void SetCurChapter(int chapterID)
	{
		m_curChapter = m_ChapterList[chapterID];
		SetCurLevel();
	}

	// 승리 후 다시하기: 다음 단계로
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

	// 챕터 총으로 플레이
	public void SetCampaignPlayerGun()
	{
		Singleton<PlayerData>.Instance.SetGunData(m_curChapter.m_gunID);
	}

	// 상대가 없는 모드 (미니게임, 고스트 만들기)
	public void SetEmptyChar()
	{
		m_AiCharData = Singleton<CharacterTable>.Instance.GetChar(Singleton<ConstData>.Instance.EmptyCharID);
	}

	/// <summary>
	/// 챕터 하나. m_clearLevel 은 깬 단계 수, m_curLevel 은 선택한 단계 (훈련으로 깬 단계를 다시 할 수 있다).
	/// m_curLevel 이 단계 수와 같으면 마스터.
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

		// 현재 단계를 이겼다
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

		// 선택한 단계가 모든 단계를 넘었다 (마스터)
		public bool IsMaxLevel()
		{
			return m_curLevel >= m_levelList.Count;
		}

		// 지금 한 단계가 마지막 단계
		public bool IsMaxLevelForResult()
		{
			return m_curLevel >= m_levelList.Count - 1;
		}

		// 이미 깬 단계 (보상 없음)
		public bool IsClearStage()
		{
			return m_curLevel < m_clearLevel;
		}

		// 훈련: 깬 단계 안에서 앞뒤로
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
	/// 단계 하나: 상대 AI 의 캐릭터, 총, 조립/장전/사격 시간과 보상.
	/// </summary>
	public class LevelData
	{
		public int m_level;				// 0 부터 (화면에는 +1)
		public int m_charID;
		public int m_charLevel;
		public int m_aiGunID;
		public int m_gunLevel;
		public string m_rank;
		public string m_icon;
		public int m_cost;				// 행동력
		public int m_gold;				// 클리어 보상
		public int m_stat;
		public int m_winCount;			// 하트 수
		public float[] m_assembleTime = new float[4];	// 부품별 조립 시간
		public int[] m_partID = new int[4];				// ai 총의 parts_no
		public float m_bulletLoadTime;
		public float m_shootTime;

		public string GetIconSpriteName()
		{
			return m_icon;
		}
	}
}
