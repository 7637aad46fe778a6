using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// 캐릭터 시트(CharacterTable)와 보유 캐릭터, 캐릭터 레벨.
/// </summary>
public class CharacterTable : Singleton<CharacterTable>
{
	public enum AI_DIALOGUE_TYPE
	{
		ROUND_WIN,		// AI 가 라운드를 이겼을 때
		ROUND_LOSE,		// AI 가 라운드를 졌을 때
		FINAL_WIN,		// AI 가 최종 승리했을 때
	}

	public readonly Dictionary<int, CharcterData> m_charList = new Dictionary<int, CharcterData>();

	// 보유 캐릭터 (id -> id) 와 레벨
	public readonly Dictionary<int, int> m_haveList = new Dictionary<int, int>();
	public readonly Dictionary<int, int> m_charLevel = new Dictionary<int, int>();

	public void LoadData()
	{
		m_charList.Clear();

		DocsData docs = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.CharacterTable);
		if (docs)
		{
			ArrayList keys = docs.getLocalizeRowKeyList();
			for (int i = 0; i < keys.Count; ++i)
			{
				string key = keys[i].ToString();
				CharcterData data = new CharcterData();

				data.m_charID = int.Parse(key);
				data.m_name = docs.get<string>(key, "name");
				data.m_skinNo = docs.get<int>(key, "skinNo");
				data.m_premium = (docs.get<int>(key, "premium") == 1);
				data.m_base_hp = docs.get<int>(key, "base_hp");
				data.m_levelup_hp = docs.get<int>(key, "levelup_hp");
				data.m_iconName = docs.get<string>(key, "icon");
				data.m_imgMain = docs.get<string>(key, "img_main");
				data.m_imgAim = docs.get<string>(key, "img_aim");
				data.m_imgAsm = docs.get<string>(key, "img_asm");
				data.m_imgFall = docs.get<string>(key, "img_fall");
				data.m_desc = docs.get<string>(key, "desc");
				data.m_goldUp = docs.get<int>(key, "gold_up");
				data.m_AddpartsMoveSpeed = docs.get<float>(key, "add_partmove_speed");
				data.m_AddreloadSpeed = docs.get<float>(key, "add_reload_speed");
				data.m_AddaimSpeed = docs.get<float>(key, "add_aimmove_speed");
				data.m_AddaimSize = docs.get<float>(key, "add_aim_size");
				data.m_AddsetupSpeed = docs.get<float>(key, "add_setup_speed");
				data.m_dialogueWin = docs.get<string>(key, "dialogue_win");
				data.m_missDesc = docs.get<string>(key, "miss_desc");

				for (int n = 0; n < 3; ++n)
				{
					data.m_dialogueRoundWin[n] = docs.get<string>(key, StringMng.Instance.Sum("dialogue_round_win", n + 1));
					data.m_dialogueRoundLose[n] = docs.get<string>(key, StringMng.Instance.Sum("dialogue_round_lose", n + 1));
					data.m_mainDialog[n] = docs.get<string>(key, StringMng.Instance.Sum("main_dialog", n + 1));
				}

				m_charList.Add(data.m_charID, data);
			}
		}
	}

	public CharcterData GetChar(int charID)
	{
		if (m_charList.ContainsKey(charID))
			return m_charList[charID];

		Debug.LogError("CharacterTable.GetChar id not found. id = " + charID);
		return null;
	}

	public string GetCharName(int charID)
	{
		if (m_charList.ContainsKey(charID))
			return m_charList[charID].m_name;

		Debug.LogError("CharacterTable.GetCharName id not found. id = " + charID);
		return string.Empty;
	}

	// 메인 화면 캐릭터 대사 (index 0~2), 대사가 없으면 빈 문자열
	public string GetMainDialog(int charID, int index)
	{
		if (m_charList.ContainsKey(charID))
			return m_charList[charID].m_mainDialog[index];

		return string.Empty;
	}

	// 보유하지 않은 캐릭터는 0 레벨
	public int GetCharLevel(int charID)
	{
		if (m_charLevel.ContainsKey(charID))
			return m_charLevel[charID];

		return 0;
	}

	public bool HaveChar(int charID)
	{
		return m_haveList.ContainsKey(charID);
	}

	// 캐릭터 하나 추가 (0 레벨), 이미 있으면 무시
	public void SetHaveChar(int charID)
	{
		if (m_haveList.ContainsKey(charID))
			return;

		m_haveList.Add(charID, charID);
		m_charLevel[charID] = 0;
	}

	// 서버의 보유 목록으로 교체
	public void SetHaveChar(Dictionary<int, CRemoteCharacterData_S> list)
	{
		m_haveList.Clear();
		m_charLevel.Clear();
		foreach (KeyValuePair<int, CRemoteCharacterData_S> pair in list)
		{
			if (m_haveList.ContainsKey(pair.Value.char_id))
				continue;

			m_haveList.Add(pair.Value.char_id, pair.Value.char_id);
			m_charLevel.Add(pair.Value.char_id, pair.Value.char_level);
		}
	}

	public void AllUpdateCharLevel(int charID, int level)
	{
		if (m_charLevel.ContainsKey(charID))
			m_charLevel[charID] = level;
	}

	/// <summary>
	/// 캐릭터 시트 한 줄.
	/// </summary>
	public class CharcterData
	{
		public int m_charID;
		public string m_name;
		public int m_skinNo;			// 1 = 기본 캐릭터, 그 외 = 스킨
		public bool m_premium;

		public int m_base_hp;
		public int m_levelup_hp;

		public string m_iconName;		// NGUI 스프라이트
		public string m_imgMain;		// Resources 경로
		public string m_imgAim;
		public string m_imgAsm;
		public string m_imgFall;
		public string m_desc;

		public int m_goldUp;
		public float m_AddpartsMoveSpeed;
		public float m_AddreloadSpeed;
		public float m_AddaimSpeed;
		public float m_AddaimSize;
		public float m_AddsetupSpeed;

		public string m_dialogueWin;
		public string[] m_dialogueRoundWin = new string[3];		// 라운드 수(0~)별 대사
		public string[] m_dialogueRoundLose = new string[3];
		public string m_missDesc;
		public string[] m_mainDialog = new string[3];

		public int GetTotalHP(int level)
		{
			return m_base_hp + m_levelup_hp * level;
		}

		public float GetPartsSpeed()	{ return m_AddpartsMoveSpeed; }
		public float GetReloadSpeed()	{ return m_AddreloadSpeed; }
		public float GetAimSpeed()		{ return m_AddaimSpeed; }
		public float GetAimSize()		{ return m_AddaimSize; }
		public float GetSetupSpeed()	{ return m_AddsetupSpeed; }

		// 시트는 퍼센트, 예) gold_up 10 -> 0.1
		public float GetAddGoldRate()
		{
			return m_goldUp * 0.01f;
		}

		public string GetMainImagePath()	{ return m_imgMain; }
		public string GetAimImagePath()		{ return m_imgAim; }
		public string GetAsmImagePath()		{ return m_imgAsm; }
		public string GetFallImagePath()	{ return m_imgFall; }

		public string GetAiDialogue(AI_DIALOGUE_TYPE type, int count)
		{
			switch (type)
			{
			case AI_DIALOGUE_TYPE.ROUND_WIN:
				return m_dialogueRoundWin[count];
			case AI_DIALOGUE_TYPE.ROUND_LOSE:
				return m_dialogueRoundLose[count];
			default:
				return m_dialogueWin;
			}
		}

		/// <summary>
		/// 추가 스탯 목록 (GunData.GetGunInpo 와 같은 문구). simple 이면 추가 스탯만, 아니면 설명 + 추가 스탯.
		/// </summary>
		public string GetDesc(bool simple)
		{
			string str = string.Empty;

			if (m_AddpartsMoveSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1130, Mathf.Round(m_AddpartsMoveSpeed * 100.0f).ToString()), "\n");	//부품 이동 속도
			if (m_AddaimSize != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1131, Mathf.Round(m_AddaimSize * 100.0f).ToString()), "\n");		//조준 영역
			if (m_AddaimSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1132, Mathf.Round(m_AddaimSpeed * 100.0f).ToString()), "\n");		//조준 속도
			if (m_AddreloadSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1155, Mathf.Round(m_AddreloadSpeed * 100.0f).ToString()), "\n");	//장전 속도
			if (m_AddsetupSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1128, Mathf.Round(m_AddsetupSpeed * 100.0f).ToString()), "\n");	//자세 변경
			if (m_goldUp != 0)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1133, m_goldUp), "\n");											//골드

			string strAdd = string.Empty;
			if (str.Length > 0)
				strAdd = StringMng.Instance.Sum(StringMng.Instance.Get(1027), "\n", str);	//추가스탯

			if (simple)
				return strAdd;

			return StringMng.Instance.Sum(m_desc, "\n\n", strAdd);
		}
	}
}
