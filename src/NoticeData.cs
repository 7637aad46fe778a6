/*
 * A shared list of notice entries, each with a title, a description and a version string, kept in
 * the order they were added. Other code fills it through Clear and AddNotice, and NoticeUI reads
 * it to build its rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoticeData : Singleton<NoticeData> {
	public struct NOTICE {
		public string	strTitle;
		public string	strDesc;
		public string	strVersion;
	};
	
    /// <summary>
    /// readonly fixes only the list reference; the entries can still be added and removed. NOTICE
    /// is a struct, so reading an entry gives a copy.
    /// </summary>
    public readonly List<NOTICE> m_NoticeList = new List<NOTICE>();

	public void Clear() {
		m_NoticeList.Clear();
	}
	
	public void AddNotice(string title, string desc, string version) {
		NOTICE notice;
		notice.strTitle = title;
		notice.strDesc = desc;
		notice.strVersion = version;
		m_NoticeList.Add(notice);
	}
}
