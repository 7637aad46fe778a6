/*
 * Keeps one selected flag across all FlagItem instances through static fields: selecting an item
 * records its number, hides the previous item's "Select" marker and shows its own.
 */
using UnityEngine;

public class FlagItem : MonoBehaviour
{
	public void OnSelectItem()
	{
		FlagItem.SelectItem = int.Parse(base.gameObject.name);
		if (FlagItem.oldSelectItem != null && FlagItem.oldSelectItem != this)
		{
			FlagItem.oldSelectItem.OnUnSelect();
			FlagItem.oldSelectItem = null;
		}
		base.transform.FindChild("Select").gameObject.SetActive(true);
		FlagItem.oldSelectItem = this;
	}

	public void OnUnSelect()
	{
		base.transform.FindChild("Select").gameObject.SetActive(false);
	}

	public static FlagItem oldSelectItem;

	public static int SelectItem = -1;
}
