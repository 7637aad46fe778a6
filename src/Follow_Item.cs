using UnityEngine;

// Token: 0x020006D9 RID: 1753
public class Follow_Item : MonoBehaviour
{
	// Token: 0x06002668 RID: 9832 RVA: 0x0017DFA6 File Offset: 0x0017C1A6
	public void Init(int _nIndex, GameObject _parent, FollowTable.FollowData _data)
	{
		this.nIndex = _nIndex;
		this.parent = _parent;
		this.followData = _data;
		this.SetLabel();
	}

	// Token: 0x06002669 RID: 9833 RVA: 0x0017DFC4 File Offset: 0x0017C1C4
	private void SetLabel()
	{
		this.lv.text = this.nIndex.ToString();
		this.name.text = this.followData.name;
		this.rank.text = RankColor.GetRankColorText(this.followData.rank);
		this.win.text = this.followData.win.ToString();
		this.lose.text = this.followData.lose.ToString();
		// Players with no games show 0% instead of dividing by zero.
		if (this.followData.win + this.followData.lose != 0)
		{
			// The rate is truncated, not rounded; for example 2 wins and 1 loss gives 66%, and 1
			// win and 9 losses gives 10%.
			this.rate.text = string.Format("{0:d2}%", (int)((float)this.followData.win / (float)(this.followData.win + this.followData.lose) * 100f));
		}
		else
		{
			this.rate.text = "0%";
		}
		// The grade icon comes from the friend's pvpCount, not from the rank value.
		string gradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteName(this.followData.pvpCount);
		this.grade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteName), gradeSpriteName);
	}

	// Token: 0x0600266A RID: 9834 RVA: 0x00022945 File Offset: 0x00020B45
	public void SelectState(bool select)
	{
		this.select.SetActive(select);
	}

	// Token: 0x0600266B RID: 9835 RVA: 0x0018E264 File Offset: 0x0018C464
	public void OnSelectItem()
	{
		// The parent clears the old row's marker before this row turns its own marker on.
		this.parent.GetComponent<FollowUI>().OnSelectItem(this.followData);
		this.SelectState(true);
	}

	// Token: 0x0400334F RID: 13135
	public UILabel lv;

	// Token: 0x04003350 RID: 13136
	public UILabel name;

	// Token: 0x04003351 RID: 13137
	public UILabel rank;

	// Token: 0x04003352 RID: 13138
	public UILabel win;

	// Token: 0x04003353 RID: 13139
	public UILabel lose;

	// Token: 0x04003354 RID: 13140
	public UILabel rate;

	// Token: 0x04003355 RID: 13141
	public GameObject select;

	// Token: 0x04003356 RID: 13142
	public UI2DSprite grade;

	// Token: 0x04003357 RID: 13143
	private FollowTable.FollowData followData;

	// Token: 0x04003358 RID: 13144
	private GameObject parent;

	// Token: 0x04003359 RID: 13145
	private int nIndex;
}
