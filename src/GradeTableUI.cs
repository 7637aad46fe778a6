/*
 * Lists every grade in GradeTable as a row with its name, icon and accumulated points. The rows
 * are built once in Start and refreshed from the table on each enable. They are kept in
 * m_GradeList in table order, so UpdateData pairs row i with grade i. Closing plays the alpha
 * tween backwards, waits its duration, then destroys the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GradeTableUI : UiBase
{
	public UIGrid grid;

	public GameObject gradePrefab;

	public UIScrollView scrollView;

	private List<GameObject> m_GradeList = new List<GameObject>();

	private void Start()
	{
		this.SetList();
	}

	private void SetList()
	{
		this.m_GradeList.Clear();
		for (int i = 0; i < Singleton<GradeTable>.Instance.m_gradeList.Count; i++)
		{
			GameObject row = NGUITools.AddChild(this.grid.gameObject, this.gradePrefab);
			// Each row is named by its grade points padded to ten digits, so 1500 becomes
			// "0000001500" and name order follows point order.
			row.name = string.Format("{0:d10}", Singleton<GradeTable>.Instance.m_gradeList[i].nPoint);
			row.transform.FindChild("Mark").FindChild("Label").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].name;
			row.transform.FindChild("Mark").FindChild("GradeIcon").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name), Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name);
			// A grade with zero accumulated points shows "-" instead of a number.
			if (Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint == 0)
			{
				row.transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = "-";
			}
			else
			{
				row.transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint.ToString();
			}
			this.m_GradeList.Add(row);
		}
		this.grid.repositionNow = true;
		base.StartCoroutine(this.Reposition());
	}

	private void UpdateData()
	{
		// Only rows that already exist are updated. Unity calls OnEnable before Start, so the
		// first enable finds the list empty and Start fills it.
		for (int i = 0; i < this.m_GradeList.Count; i++)
		{
			this.m_GradeList[i].transform.FindChild("Mark").FindChild("Label").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].name;
			this.m_GradeList[i].transform.FindChild("Mark").FindChild("GradeIcon").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name), Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name);
			if (Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint == 0)
			{
				this.m_GradeList[i].transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = "-";
			}
			else
			{
				this.m_GradeList[i].transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint.ToString();
			}
		}
	}

	private IEnumerator Reposition()
	{
		// Waits until frame end so the grid has repositioned before the panel is updated and the
		// scroll view is reset.
		yield return new WaitForEndOfFrame();
		this.scrollView.gameObject.GetComponent<UIPanel>().Update();
		this.scrollView.ResetPosition();
		yield break;
	}

	private void OnEnable()
	{
		this.UpdateData();
		base.transform.GetComponentInParent<UiBase>().OnEnable();
		base.GetComponent<TweenAlpha>().PlayForward();
		base.StartCoroutine(this.Reposition());
	}

	public void OnClose()
	{
		base.StartCoroutine(this.Close());
	}

	private IEnumerator Close()
	{
		base.GetComponent<TweenAlpha>().Play(false);
		// Deactivation and destruction wait for the tween duration so the fade-out can finish
		// first.
		yield return new WaitForSeconds(base.GetComponent<TweenAlpha>().duration);
		base.gameObject.SetActive(false);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}
}
