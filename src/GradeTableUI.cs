using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

// Token: 0x020007C7 RID: 1991
public class GradeTableUI : UiBase
{
	// Token: 0x04003AE0 RID: 15072
	public UIGrid grid;

	// Token: 0x04003AE1 RID: 15073
	public GameObject gradePrefab;

	// Token: 0x04003AE2 RID: 15074
	public UIScrollView scrollView;

	// Token: 0x04003AE3 RID: 15075
	private List<GameObject> m_GradeList = new List<GameObject>();

	// Token: 0x0600307B RID: 12411 RVA: 0x001A6E2D File Offset: 0x001A502D
	private void Start()
	{
		this.SetList();
	}

	// Token: 0x0600307C RID: 12412 RVA: 0x001B0C5C File Offset: 0x001AEE5C
	private void SetList()
	{
		this.m_GradeList.Clear();
		for (int i = 0; i < Singleton<GradeTable>.Instance.m_gradeList.Count; i++)
		{
			GameObject gameObject = NGUITools.AddChild(this.grid.gameObject, this.gradePrefab);
			// Rows are named with nPoint padded to ten digits so that name order follows the point
			// order.
			gameObject.name = string.Format("{0:d10}", Singleton<GradeTable>.Instance.m_gradeList[i].nPoint);
			gameObject.transform.FindChild("Mark").FindChild("Label").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].name;
			gameObject.transform.FindChild("Mark").FindChild("GradeIcon").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name), Singleton<GradeTable>.Instance.m_gradeList[i].sprite_name);
			// A zero nAccumPoint is shown as a dash rather than 0.
			if (Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint == 0)
			{
				gameObject.transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = "-";
			}
			else
			{
				gameObject.transform.FindChild("Mark").FindChild("PVPLabel").GetComponent<UILabel>().text = Singleton<GradeTable>.Instance.m_gradeList[i].nAccumPoint.ToString();
			}
			this.m_GradeList.Add(gameObject);
		}
		this.grid.repositionNow = true;
		base.StartCoroutine(this.Reposition());
	}

	// Token: 0x0600307D RID: 12413 RVA: 0x001B0E54 File Offset: 0x001AF054
	private void UpdateData()
	{
		// Rows are matched to the table by index, so the grade table must not shrink after SetList
		// has run.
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

	// Token: 0x0600307E RID: 12414 RVA: 0x001B102E File Offset: 0x001AF22E
	private IEnumerator Reposition()
	{
		yield return new WaitForEndOfFrame();
		this.scrollView.gameObject.GetComponent<UIPanel>().Update();
		this.scrollView.ResetPosition();
		yield break;
	}

	// Token: 0x0600307F RID: 12415 RVA: 0x001B104D File Offset: 0x001AF24D
	private void OnEnable()
	{
		this.UpdateData();
		// The UiBase lookup starts at this object, and GradeTableUI is itself a UiBase, so the
		// component found may be this one.
		base.transform.GetComponentInParent<UiBase>().OnEnable();
		base.GetComponent<TweenAlpha>().PlayForward();
		base.StartCoroutine(this.Reposition());
	}

	// Token: 0x06003080 RID: 12416 RVA: 0x001B1082 File Offset: 0x001AF282
	public void OnClose()
	{
		base.StartCoroutine(this.Close());
	}

	// Token: 0x06003081 RID: 12417 RVA: 0x001B1091 File Offset: 0x001AF291
	private IEnumerator Close()
	{
		base.GetComponent<TweenAlpha>().Play(false);
		// The object is destroyed only after the fade-out has run for the tween's duration.
		yield return new WaitForSeconds(base.GetComponent<TweenAlpha>().duration);
		base.gameObject.SetActive(false);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}
}
