// Stands in for PathologicalGames' PoolManager: named spawn pools that instantiate their (placeholder) prefabs.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	// The project holds no pool scene data: a pool that does not exist (or was destroyed with its scene) is made on lookup.
	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(key, out pool) || !pool)
				{
					pool = new GameObject(key + "Pool").AddComponent<SpawnPool>();
					pools[key] = pool;
				}
				return pool;
			}
		}
	}

	// A prefab that does not exist is made on lookup as a blank placeholder prefab (the engine's missing-asset placeholder).
	public class PrefabsDict
	{
		readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

		public Transform this[string key]
		{
			get
			{
				Transform t;
				if (!prefabs.TryGetValue(key, out t) || !t) prefabs[key] = t = Resources.Load<GameObject>(key).transform;
				return t;
			}
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		// Live instances kept per pool; the oldest is destroyed beyond this (the effects despawn themselves in the game).
		const int MaxLive = 16;
		public readonly PrefabsDict prefabs = new PrefabsDict();
		readonly Queue<GameObject> live = new Queue<GameObject>();

		public Transform Spawn(Transform prefab, Transform parent)
		{
			Transform t = Spawn(prefab, parent ? parent.position : Vector3.zero, Quaternion.identity);
			if (parent) t.parent = parent;
			return t;
		}

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			GameObject go = Instantiate(prefab.gameObject);
			Transform t = go.transform;
			t.parent = transform;
			t.position = pos;
			t.localRotation = rot;
			go.SetActive(true);
			live.Enqueue(go);
			while (live.Count > MaxLive) { GameObject old = live.Dequeue(); if (old) Destroy(old); }
			return t;
		}
	}
}
