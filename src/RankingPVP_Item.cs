/*
 * Opens a PVPInfoDetail popup for this ranking row, passing the row's name label, its grade
 * sprite, and the stored gun ID and level.
 */
using UnityEngine;

public class RankingPVP_Item : MonoBehaviour
{
	[HideInInspector]
	public int gunID = 0;
	[HideInInspector]
	public int gunLV = 0;

	public void OnShowDetailGun()
	{
		GameObject obj = PrefabCacheMng.Instantiate("Prefab/UI/PVPInfoDetail", "PVPInfoDetail");

		Vector3 scale = obj.transform.localScale;
		// Reparenting keeps the world scale, so the prefab's own local scale is put back and the
		// popup is centred.
		obj.transform.parent = transform.parent.parent;
		obj.transform.localScale = scale;
		obj.transform.localPosition = Vector3.zero;

		string name = transform.FindChild("LabelName").GetComponent<UILabel>().text;
		obj.GetComponent<PVPInfoDetail>().ShowDetail(name, gunLV, gunID, transform.FindChild("Grade").GetComponent<UI2DSprite>().sprite2D);
	}
}
