/*
 * Builds an id-to-country map from the country document, keeping a code and a display name for
 * each row, and answers code, name and count lookups from it. A lookup with an unknown id logs an
 * error and returns null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

public class CountryTable : Singleton<CountryTable>
{
	public struct CountryData
	{
		public string m_country_code;
		public string m_name;
	}

	public readonly Dictionary<int, CountryData> m_countryList = new Dictionary<int, CountryData>();

	public void LoadData()
	{
		// The map is cleared before filling so a second load does not duplicate keys; if the
		// document fails to load, the map stays empty.
		m_countryList.Clear();
		DocsData doc = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.CountryTable);
		if (doc)
		{
			ArrayList keyList = doc.getRowKeyList();
			for (int i = 0; i < keyList.Count; i++)
			{
				CountryData countryData;
				string key = keyList[i].ToString();

				countryData.m_country_code = doc.get<string>(key, "country_code");
				countryData.m_name = doc.get<string>(key, "name");
				//kp는 npr 이미지가 없고 플래그와 이름만 있기 때문에 이를 KnownOn (국적 없음)으로 처리
				if (countryData.m_country_code.Equals("kp"))
				{
					countryData.m_country_code = string.Empty;
				}
				// A non-numeric row key makes int.Parse throw, and a repeated key makes Add throw.
				m_countryList.Add(int.Parse(key), countryData);
			}
		}
	}

	public string GetCountryCode(int nID)
	{
		if (m_countryList.ContainsKey(nID))
		{
			return m_countryList[nID].m_country_code;
		}
		else
		{
			Debug.LogError("CountryTable.m_countryList id not found. id = " + nID);
			return null;
		}
	}

	public string GetCountryName(int nID)
	{
		if (m_countryList.ContainsKey(nID))
		{
			return m_countryList[nID].m_name;
		}
		else
		{
			Debug.LogError("CountryTable.GetCountryName id not found. id = " + nID);
			return null;
		}
	}

	public int GetCountryCount()
	{
		return m_countryList.Count;
	}

}
