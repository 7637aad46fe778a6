// Stands in for NGUI's EventDelegate (inspector callbacks) and NGUITools.AddChild.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public MonoBehaviour target;
	public string methodName;
	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	// An inspector entry: a method without parameters on a component (what a scene wires up).
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

	public void Execute()
	{
		if (mCallback == null && target && !string.IsNullOrEmpty(methodName))
		{
			for (Type t = target.GetType(); t != null && mCallback == null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null && m.ReturnType == typeof(void)) mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), target, m);
			}
		}
		if (mCallback == null) return;
		UnityEngine.Object owner = mCallback.Target as UnityEngine.Object;
		if (mCallback.Target is UnityEngine.Object && !owner) return;
		mCallback();
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; i++) if (list[i] != null) list[i].Execute();
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		if (callback != null) list.Add(new EventDelegate(callback));
	}
}

public static class NGUITools
{
	// Instantiates the prefab (or a new empty object) under the parent with a reset local transform.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab ? UnityEngine.Object.Instantiate(prefab) : new GameObject("GameObject");
		if (parent)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
		}
		return go;
	}

	// The active direct children, in child order (for grid and table layout).
	internal static List<Transform> ActiveChildren(Transform parent)
	{
		List<Transform> result = new List<Transform>();
		foreach (Transform t in parent.GetComponentsInChildren<Transform>())
			if (t != parent && t.parent == parent) result.Add(t);
		return result;
	}
}
