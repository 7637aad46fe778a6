/*
 * Fills one follow row from its FollowData and forwards clicks to the FollowUI passed in as
 * parent; that parent clears the previous row before this row shows its own highlight.
 */
using UnityEngine;

public class Follow_Item : MonoBehaviour
{
	public void Init(int _nIndex, GameObject _parent, FollowTable.FollowData _data)
	{
		this.nIndex = _nIndex;
		this.parent = _parent;
		this.followData = _data;
		this.SetLabel();
	}

	private void SetLabel()
	{
		// The lv label shows the row index passed to Init, not a value from the follow data.
		this.lv.text = this.nIndex.ToString();
		this.name.text = this.followData.name;
		this.rank.text = RankColor.GetRankColorText(this.followData.rank);
		this.win.text = this.followData.win.ToString();
		this.lose.text = this.followData.lose.ToString();
		// The rate is wins over total games, truncated and padded: 3 wins and 1 loss give "75%", 1
		// win and 19 losses give "05%". A follow with no games shows "0%".
		if (this.followData.win + this.followData.lose != 0)
		{
			this.rate.text = string.Format("{0:d2}%", (int)((float)this.followData.win / (float)(this.followData.win + this.followData.lose) * 100f));
		}
		else
		{
			this.rate.text = "0%";
		}
		string gradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteName(this.followData.pvpCount);
		this.grade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteName), gradeSpriteName);
	}

	public void SelectState(bool select)
	{
		this.select.SetActive(select);
	}

	public void OnSelectItem()
	{
		this.parent.GetComponent<FollowUI>().OnSelectItem(this.followData);
		this.SelectState(true);
	}

	public UILabel lv;

	public UILabel name;

	public UILabel rank;

	public UILabel win;

	public UILabel lose;

	public UILabel rate;

	public GameObject select;

	public UI2DSprite grade;

	private FollowTable.FollowData followData;

	private GameObject parent;

	private int nIndex;
}
