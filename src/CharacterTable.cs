/*
 * Loads the character sheet into m_charList, keyed by the row key parsed as an int. It keeps owned
 * characters and their levels in two separate dictionaries, which the server's owned list replaces
 * as a whole and single additions extend. Sheet lookups log an error and return null or an empty
 * string for an unknown id, while GetCharLevel treats any id without a level entry as level 0.
 * CharcterData turns a row into health per level, percent bonuses, image paths, AI lines and a
 * stats text. LoadData must run before any lookup, since m_charList starts empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// The character sheet (CharacterTable), the owned characters and their levels.
/// </summary>
public class CharacterTable : Singleton<CharacterTable>
{
	public enum AI_DIALOGUE_TYPE
	{
		ROUND_WIN,		// When the AI wins a round
		ROUND_LOSE,		// When the AI loses a round
		FINAL_WIN,		// When the AI wins the match
	}

	public readonly Dictionary<int, CharcterData> m_charList = new Dictionary<int, CharcterData>();

	// Owned characters (id -> id) and their levels
	public readonly Dictionary<int, int> m_haveList = new Dictionary<int, int>();
	public readonly Dictionary<int, int> m_charLevel = new Dictionary<int, int>();

	public void LoadData()
	{
		// Only the sheet is cleared; m_haveList and m_charLevel survive a reload, so ownership is
		// kept when the sheet is loaded again.
		m_charList.Clear();

		DocsData docs = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.CharacterTable);
		// If the sheet fails to load, m_charList stays empty and every later GetChar logs an error
		// and returns null.
		if (docs)
		{
			ArrayList keys = docs.getLocalizeRowKeyList();
			for (int i = 0; i < keys.Count; ++i)
			{
				string key = keys[i].ToString();
				CharcterData data = new CharcterData();

				// int.Parse throws on a non-numeric key, and Dictionary.Add below throws if two
				// keys parse to the same id.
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

				// Each line kind has three columns with the number added to the prefix, starting
				// from 1, so the column for n + 1 = 1 fills index 0.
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

	// Main screen character line (index 0 to 2); an empty string when there is none
	public string GetMainDialog(int charID, int index)
	{
		// index is not range-checked; anything outside 0 to 2 throws on a known character.
		if (m_charList.ContainsKey(charID))
			return m_charList[charID].m_mainDialog[index];

		return string.Empty;
	}

	// A character not owned is level 0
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

	// Adds one character (level 0); ignored if already owned
	public void SetHaveChar(int charID)
	{
		// The early return keeps a repeated add from resetting an owned character's level back to
		// 0.
		if (m_haveList.ContainsKey(charID))
			return;

		m_haveList.Add(charID, charID);
		m_charLevel[charID] = 0;
	}

	// Replaced by the server's owned list
	public void SetHaveChar(Dictionary<int, CRemoteCharacterData_S> list)
	{
		// Both lists are rebuilt from scratch, so a character missing from the server list loses
		// both ownership and level. When two entries share a char_id, the first one wins.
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
		// Only characters that already have a level entry are updated; an unknown id is not added.
		if (m_charLevel.ContainsKey(charID))
			m_charLevel[charID] = level;
	}

	/// <summary>
	/// One row of the character sheet.
	/// </summary>
	public class CharcterData
	{
		public int m_charID;
		public string m_name;
		public int m_skinNo;			// 1 = base character, others = skins
		public bool m_premium;

		public int m_base_hp;
		public int m_levelup_hp;

		public string m_iconName;		// NGUI sprite
		public string m_imgMain;		// Resources path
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
		public string[] m_dialogueRoundWin = new string[3];		// Lines by round count (from 0)
		public string[] m_dialogueRoundLose = new string[3];
		public string m_missDesc;
		public string[] m_mainDialog = new string[3];

		public int GetTotalHP(int level)
		{
			// Linear in level. For example, base_hp 100 and levelup_hp 20 at level 3 give 100 + 20
			// * 3 = 160, and level 0 gives the base 100.
			return m_base_hp + m_levelup_hp * level;
		}

		public float GetPartsSpeed()	{ return m_AddpartsMoveSpeed; }
		public float GetReloadSpeed()	{ return m_AddreloadSpeed; }
		public float GetAimSpeed()		{ return m_AddaimSpeed; }
		public float GetAimSize()		{ return m_AddaimSize; }
		public float GetSetupSpeed()	{ return m_AddsetupSpeed; }

		// The sheet holds percents, e.g. gold_up 10 -> 0.1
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
			// count is the round index from 0 to 2 and is not checked. FINAL_WIN, and any other
			// type, falls to the single match-win line.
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
		/// The extra stats list (same wording as GunData.GetGunInpo). simple gives the extra stats only, otherwise the description + extra stats.
		/// </summary>
		public string GetDesc(bool simple)
		{
			string str = string.Empty;

			// The speed and size bonuses are fractions shown as rounded percents, so 0.15 appears
			// as 15. The gold bonus is already a percent and is passed as is. The lines always
			// come in this fixed order, and a zero bonus adds no line.
			if (m_AddpartsMoveSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1130, Mathf.Round(m_AddpartsMoveSpeed * 100.0f).ToString()), "\n");	//parts move speed
			if (m_AddaimSize != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1131, Mathf.Round(m_AddaimSize * 100.0f).ToString()), "\n");		//aim area
			if (m_AddaimSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1132, Mathf.Round(m_AddaimSpeed * 100.0f).ToString()), "\n");		//aim speed
			if (m_AddreloadSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1155, Mathf.Round(m_AddreloadSpeed * 100.0f).ToString()), "\n");	//reload speed
			if (m_AddsetupSpeed != 0.0f)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1128, Mathf.Round(m_AddsetupSpeed * 100.0f).ToString()), "\n");	//stance change
			if (m_goldUp != 0)
				str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1133, m_goldUp), "\n");											//gold

			string strAdd = string.Empty;
			// The heading appears only when at least one bonus line exists. With no bonuses,
			// simple returns an empty string, and the full form is the description followed by two
			// newlines.
			if (str.Length > 0)
				strAdd = StringMng.Instance.Sum(StringMng.Instance.Get(1027), "\n", str);	//extra stats

			if (simple)
				return strAdd;

			return StringMng.Instance.Sum(m_desc, "\n\n", strAdd);
		}
	}
}
