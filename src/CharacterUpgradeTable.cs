/*
 * Loads the character upgrade document into a dictionary keyed by each row's integer key, then
 * answers level lookups from it. LoadData must run before any getter, because the getters only
 * read m_charUpgradeList. A getter that cannot find the level logs an error and returns -1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

public class CharacterUpgradeTable : Singleton<CharacterUpgradeTable>
{
	public struct CharUpgradeData
	{
		public int charLV;
		public float statUpRate1;
		public float statUpRate2;
		public float statUpRate3;
		public float statUpRate4;
		public int cost;
	}

	public readonly Dictionary<int, CharUpgradeData> m_charUpgradeList = new Dictionary<int, CharUpgradeData>();

	public void LoadData()
	{
		// Clearing first lets a second load replace the rows instead of making Add throw on
		// duplicate keys.
		m_charUpgradeList.Clear();
		DocsData doc = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.CharacterUpgradeTable);
		if (doc)
		{
			ArrayList keyList = doc.getRowKeyList();
			for (int i = 0; i < keyList.Count; i++)
			{
				CharUpgradeData charUpgradeData;
				string key = keyList[i].ToString();
				charUpgradeData.charLV = doc.get<int>(key, "Char_LV");
				charUpgradeData.statUpRate1 = doc.get<float>(key, "Pistol_StatUp");
				charUpgradeData.statUpRate2 = doc.get<float>(key, "Rifle_StatUp");
				charUpgradeData.statUpRate3 = doc.get<float>(key, "Shotgun_StatUp");
				charUpgradeData.statUpRate4 = doc.get<float>(key, "Sniper_StatUp");
				charUpgradeData.cost = doc.get<int>(key, "cost");
				// int.Parse throws on a non-numeric row key, and Add throws if two rows share a
				// key.
				m_charUpgradeList.Add(int.Parse(key), charUpgradeData);
			}
		}
	}

	public int GetUpgradeMax()
	{
		// Reads the entry keyed Count - 1 and returns its level. With 10 rows it looks up key 9,
		// and it throws KeyNotFoundException if no row has that key.
		return m_charUpgradeList[m_charUpgradeList.Count - 1].charLV;
	}
	
	public int GetUpgradeCost(int nLevel)
	{
		if (m_charUpgradeList.ContainsKey(nLevel))
		{
			return m_charUpgradeList[nLevel].cost;
		}
		else
		{
			Debug.LogError("GetUpgradeCost level not found. id = " + nLevel);
			return -1;
		}
	}

	public float GetStatRate(int nLevel, int nGunType)
	{
		nGunType = 1;
		if (m_charUpgradeList.ContainsKey(nLevel))
		{
			if (nGunType == 1)
			{
				return m_charUpgradeList[nLevel].statUpRate1;
			}
			else if (nGunType == 2)
			{
				return m_charUpgradeList[nLevel].statUpRate2;
			}
			else if (nGunType == 3)
			{
				return m_charUpgradeList[nLevel].statUpRate3;
			}
			else if (nGunType == 4)
			{
				return m_charUpgradeList[nLevel].statUpRate4;
			}
		}
		else
		{
			Debug.LogError("GetStatRate level not found. id = " + nLevel);
			return -1.0f;
		}
		return -1.0f;
	}

}
