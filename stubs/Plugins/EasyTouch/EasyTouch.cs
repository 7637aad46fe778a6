// Stands in for the EasyTouch touch-input asset: static touch events raised by the Player's `touch` command.
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
	public GameObject pickedObject;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchStartHandler(Gesture gesture);
	public delegate void TouchUpHandler(Gesture gesture);

	public static event TouchStartHandler On_TouchStart;
	public static event TouchUpHandler On_TouchUp;

	static readonly List<EasyTouch> instances = new List<EasyTouch>();

	public bool enable = true;

	void OnEnable() { if (!instances.Contains(this)) instances.Add(this); }
	void OnDisable() { instances.Remove(this); }

	// Stand-in hook: one finger (index 0) touching the object and lifting, when an enabled EasyTouch is in the scene.
	public static void Touch(GameObject picked)
	{
		instances.RemoveAll(e => !e);
		if (!instances.Exists(e => e.enable))
		{
			Debug.Log("EasyTouch: touch ignored (no enabled EasyTouch)");
			return;
		}
		Gesture g = new Gesture { fingerIndex = 0, pickedObject = picked };
		if (On_TouchStart != null) On_TouchStart(g);
		if (On_TouchUp != null) On_TouchUp(g);
	}
}
