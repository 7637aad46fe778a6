/*
 * Loads the banned-word table into a key-to-word dictionary for callers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DocsPin;

public class BanwordData : Singleton<BanwordData>
{
	Dictionary<string , string> m_banwordList = new Dictionary<string, string>();
	public void LoadData()
	{
		// Cleared first so a reload replaces the list; after a failed load it stays empty, and
		// Dictionary.Add throws on a duplicate row key.
		m_banwordList.Clear();

		// CSVData를 읽어들인다.
		DocsData clsCSVData = DocLoadMng.GetInstance().LoadData( DocLoadMng.DATAFILES.Banword);

		// 로딩에 성공하면
		if ( clsCSVData != null )
		{
			ArrayList keyList = clsCSVData.getRowKeyList();

			for ( int i = 0 ; i < keyList.Count ; ++i )
			{
				string key = keyList[ i ].ToString();
				m_banwordList.Add(key , clsCSVData.get<string>(key , "word"));
			}
		}
	}

	public Dictionary<string , string> GetList()
	{
		return m_banwordList;
	}
}
