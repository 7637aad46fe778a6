/*
 * A notice window that builds one row per NoticeData entry when it starts, then fades in when
 * enabled and out when closed. GetInstance finds the single NoticeUI in the scene and keeps it.
 * Start creates every row through AddNotice and then asks the UITable to lay them out again.
 * OnClose runs the Hide coroutine, which waits for the fade to end before it deactivates the
 * window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NoticeUI : UiBase {
	private static NoticeUI instance;
	
	public UITable m_uiTable;
	/// <summary>
	/// A row counter used only to name rows. The loop in Start declares its own local i, which
	/// hides this field.
	/// </summary>
	int i;

	public static NoticeUI GetInstance() {
		if(!instance) {
			instance = FindObjectOfType(typeof(NoticeUI)) as NoticeUI;
			if (!instance)
				Debug.LogError ("There needs to be one active NoticeUI script on a GameObject in your scene.");
		}
		return instance;
	}

	public override void OnEnable() {
		base.OnEnable();
		GetComponent<TweenAlpha>().PlayForward();
	}

	public void OnClose() {
		StartCoroutine(Hide());
	}
	
	IEnumerator Hide() {
		GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		gameObject.SetActive(false);
	}
	
	void Start () {
		for(int i = 0; i < Singleton<NoticeData>.Instance.m_NoticeList.Count; i++) {
			// The entry's version string is passed as the second argument, so it fills the row's
			// date label.
			AddNotice(Singleton<NoticeData>.Instance.m_NoticeList[i].strTitle, Singleton<NoticeData>.Instance.m_NoticeList[i].strVersion, Singleton<NoticeData>.Instance.m_NoticeList[i].strDesc);
		}
		// The rows are all added first and the table is told to reposition once at the end.
		m_uiTable.repositionNow = true;
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Each row gets a name made from the counter padded to ten digits, such as 0000000000 and then
	/// 0000000001. This keeps the names in alphabetical order the same as the order in which the
	/// rows were added.
	/// </summary>
	public void AddNotice(string strTitle, string strDate, string strDesc) {
		GameObject resultObj = PrefabCacheMng.Instantiate("Prefab/UI/NoticeItem", "Prefab/UI/NoticeItem");

		// Setting transform.parent keeps the world transform and so changes the local scale. The
		// prefab's own scale is saved here and set back after reparenting.
		Vector3 sameScale = resultObj.transform.localScale;
		resultObj.name = string.Format("{0:d10}",i++);
		resultObj.transform.parent = m_uiTable.transform;
		resultObj.transform.localScale = sameScale;
		resultObj.transform.localPosition = Vector3.zero;
		resultObj.transform.FindChild("LabelTitle").GetComponent<UILabel>().text = strTitle;
		resultObj.transform.FindChild("LabelDate").GetComponent<UILabel>().text = strDate;
		resultObj.transform.FindChild("Tween").FindChild("LabelDesc").GetComponent<UILabel>().text = strDesc;
		// The collider is resized after the text is set, so it matches the label's new size.
		resultObj.transform.FindChild("Tween").FindChild("LabelDesc").GetComponent<UILabel>().GetComponent<UIWidget>().ResizeCollider();
	}
}
