// Stands in for CUIListView (an NGUI list view): one child item per count, made from the item template and filled by OnUpdateItem.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CUIListView : MonoBehaviour
{
	public GameObject itemPrefab;
	public float cellHeight = 100f;
	public Action<int, GameObject> OnUpdateItem;
	public Func<int> OnGetItemCount;
	readonly List<GameObject> items = new List<GameObject>();

	public void Init() { Refresh(); }

	// Rebuilds from the current count (the game calls it after its rows changed).
	public void Reset() { Refresh(); }

	// Items are named by their index (the game parses the name back).
	void Refresh()
	{
		if (itemPrefab && itemPrefab.transform.parent == transform) itemPrefab.SetActive(false);
		items.RemoveAll(g => !g);
		int count = OnGetItemCount != null ? OnGetItemCount() : 0;
		while (items.Count > count) { Destroy(items[items.Count - 1]); items.RemoveAt(items.Count - 1); }
		while (items.Count < count) items.Add(NGUITools.AddChild(gameObject, itemPrefab));
		for (int i = 0; i < count; i++)
		{
			GameObject go = items[i];
			go.name = i.ToString();
			go.transform.localPosition = new Vector3(0f, -i * cellHeight, 0f);
			go.SetActive(true);
			if (OnUpdateItem != null) OnUpdateItem(i, go);
		}
	}
}
