using UnityEngine;

// Token: 0x02000261 RID: 609
public class FlagItem : MonoBehaviour
{
	// Token: 0x06001A5C RID: 6748 RVA: 0x000E6B08 File Offset: 0x000E4D08
	public void OnSelectItem()
	{
		// The GameObject name must parse as an integer, since the selected flag index comes from
		// the name; a non-numeric name throws here.
		FlagItem.SelectItem = int.Parse(base.gameObject.name);
		// Only one flag shows its Select marker at a time; reselecting the same flag skips the
		// unselect so its marker stays on.
		if (FlagItem.oldSelectItem != null && FlagItem.oldSelectItem != this)
		{
			FlagItem.oldSelectItem.OnUnSelect();
			FlagItem.oldSelectItem = null;
		}
		base.transform.FindChild("Select").gameObject.SetActive(true);
		FlagItem.oldSelectItem = this;
	}

	// Token: 0x06001A5D RID: 6749 RVA: 0x000E6B75 File Offset: 0x000E4D75
	public void OnUnSelect()
	{
		base.transform.FindChild("Select").gameObject.SetActive(false);
	}

	// Token: 0x04001A7E RID: 6782
	public static FlagItem oldSelectItem;

	// Token: 0x04001A7F RID: 6783
	public static int SelectItem = -1;
}
