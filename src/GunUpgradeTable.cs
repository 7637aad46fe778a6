/*
 * Loads the gun upgrade document into rows keyed by the parsed row key; each row holds a gun
 * level, four stat-up rates and a cost. GetUpgradeCost and GetStatRate look rows up by that key
 * and return -1 after logging when it is missing. GetStatRate then picks a rate column by gun type
 * 1 to 4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GunUpgradeTable : Singleton<GunUpgradeTable> {

    public readonly Dictionary<int, GunUpgradeData> m_gunUpgradeList = new Dictionary<int, GunUpgradeData>();

	/// <summary>
	/// LoadData declares this struct without new, so every field must be assigned there before the
	/// row is stored, or the code will not compile.
	/// </summary>
	public struct GunUpgradeData
	{
		public int gunLV;
		public float statUpRate1;
		public float statUpRate2;
		public float statUpRate3;
		public float statUpRate4;
        public int cost;
	}

    public void LoadData() {
        m_gunUpgradeList.Clear();

        DocsPin.DocsData docs = DocLoadMng.GetInstance().LoadData( DocLoadMng.DATAFILES.GunUpgradeTable );
        if (docs) {
            System.Collections.ArrayList keys = docs.getRowKeyList();
            for (int i = 0; i < keys.Count; ++i) {
                GunUpgradeData data;

                string key = keys[i].ToString();
                data.gunLV = docs.get<int>(key, "Gun_LV");
                data.statUpRate1 = docs.get<float>(key, "Pistol_StatUp");
				data.statUpRate2 = docs.get<float>(key, "Rifle_StatUp");
				data.statUpRate3 = docs.get<float>(key, "Shotgun_StatUp");
				data.statUpRate4 = docs.get<float>(key, "Sniper_StatUp");
                data.cost = docs.get<int>(key, "cost");
                // The dictionary key is the parsed row key, not the Gun_LV column, and a repeated
                // key makes Add throw.
                m_gunUpgradeList.Add(int.Parse(key), data);
            }
        }
    }

    /// <summary>
    /// Reads the row keyed Count - 1, so with keys 0 to 9 it returns row 9's gunLV; if no such key
    /// exists, the indexer throws KeyNotFoundException.
    /// </summary>
    public int GetGunUpgradeMax()
    {
        return m_gunUpgradeList[m_gunUpgradeList.Count - 1].gunLV;
    }

    public int GetUpgradeCost(int nLevel)
    {
        if (m_gunUpgradeList.ContainsKey(nLevel))
        {
            return m_gunUpgradeList[nLevel].cost;
        }
        else
        {
            Debug.LogError("GetUpgradeCost level not found. id = " + nLevel);
            return -1;
        }
    }

	/// <summary>
	/// Gun type 1 reads Pistol_StatUp, 2 Rifle_StatUp, 3 Shotgun_StatUp and 4 Sniper_StatUp. Any
	/// other type returns -1 without logging.
	/// </summary>
	public float GetStatRate(int nLevel, int nGunType)
	{
		if (m_gunUpgradeList.ContainsKey(nLevel))
		{
            if (nGunType == 1)
            {
                return m_gunUpgradeList[nLevel].statUpRate1;
            }
            else if (nGunType == 2)
            {
                return m_gunUpgradeList[nLevel].statUpRate2;
            }
            else if (nGunType == 3)
            {
                return m_gunUpgradeList[nLevel].statUpRate3;
            }
            else if (nGunType == 4)
            {
                return m_gunUpgradeList[nLevel].statUpRate4;
            }
		}
        else
        {
            Debug.LogError("GetStatRate level not found. id = " + nLevel);
            return -1;
        }

        return -1;
    }
}
