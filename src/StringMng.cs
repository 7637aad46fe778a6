/*
 * Holds localized strings keyed by integer id, loaded from the string table document, and fills
 * the %s tags in them with arguments taken in order. Ids of 10000 and above are counted as tips.
 * LoadData has to run first, because Init creates the shared StringBuilder.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using DocsPin;

public class StringMng : Singleton< StringMng >
{
	private Dictionary< int, string > m_List = new Dictionary< int, string >();
	private StringBuilder m_sb;

	private string m_Tag	= "%s";
	private int m_TagLength	= 2;

	private const int TIPID = 10000;
	private int tipCount;

	public StringMng ()
	{
	}

	private void Init()
	{
		if( m_sb == null )
			m_sb = new StringBuilder(4096);
		ClearList();
		
		tipCount = 0;
	}

	public void LoadData()
	{
		Init();
		
		DocsData doc = DocLoadMng.GetInstance().LoadData (DocLoadMng.DATAFILES.stringtable);

		if (doc != null)
		{
			ArrayList rkeys = doc.getLocalizeRowKeyList ();
			for (int i = 0; i < rkeys.Count; i++)
			{
				string colKey = rkeys [i].ToString();
				string text = doc.get <string> (colKey, "str");

				// int.Parse throws on a key that is not a number, and Add throws on a duplicate
				// id.
				m_List.Add (int.Parse(colKey) , text);
				
				if( int.Parse(colKey) >= TIPID )
				{
					tipCount++;
				}
			}
		}
	}
	
	public string GetTip()
	{
		// This assumes the tips use consecutive ids starting at TIPID.
		int tipId = TIPID + MersenTwister.RandomRange( 0, tipCount );
		return Get(tipId);
	}

	private void ClearList()
	{
		m_List.Clear();
	}

	public string Sum(params object[] list)
	{
		m_sb.Remove(0, m_sb.Length);

		foreach(object o in list)
		{
			m_sb.Append(o);
		}

		return m_sb.ToString();
	}

	public string Get(string org, params object[] list)
	{
		string val = org;

		foreach(object o in list)
		{
			// Each pass searches from the start, so "%s of %s" with 3 and 5 becomes "3 of 5".
			// Extra arguments are dropped and unused tags stay.
			int first = val.IndexOf(m_Tag);

			if(-1==first)
			{
				break;
			}

			val = val.Remove(first, m_TagLength);
			val = val.Insert(first, o.ToString());
		}
		return val;
	}
	
	public string Get(int id, params object[] list)
	{
		if(m_List.ContainsKey(id))
			return Get(m_List[id], list);
		else
			return Sum(id, " not found");
	}		
		
		
		
		
	public static string RightString(string sText , int iTextLength)
	{
		if(sText.Length<iTextLength)
			iTextLength = sText.Length;

		// Removes the last iTextLength characters, so "abcdef" with 2 gives "abcd".
		string sResult = sText.Substring(0,sText.Length-iTextLength);
		return sResult;
	}

}
