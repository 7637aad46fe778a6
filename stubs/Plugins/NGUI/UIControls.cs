// Stands in for NGUI's controls (button, toggle, grid, table, scroll view, input, popup list, event listener, UI camera, Spin).
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer { }

public class UIButton : UIButtonColor
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	bool mEnabled = true;

	// NGUI switches the collider; here a disabled button ignores taps.
	public bool isEnabled { get { return enabled && mEnabled; } set { mEnabled = value; } }

	// A tap (the Player's SendMessage("OnClick")).
	public void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		try { EventDelegate.Execute(onClick); } finally { current = null; }
	}
}

public class UIToggle : UIWidgetContainer
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;
	public int group;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mIsActive, mStarted;

	public bool value { get { return mIsActive; } set { Set(value); } }

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	void OnDisable() { list.Remove(this); }
	void Start() { mStarted = true; }

	// Before Start the state is only stored; afterwards a change turns off the rest of the group and runs onChange.
	public void Set(bool state)
	{
		if (!mStarted) { mIsActive = state; return; }
		if (mIsActive == state) return;
		if (state && group != 0)
			foreach (UIToggle t in list.ToArray())
				if (t != this && t.group == group && t.mIsActive) t.Set(false);
		mIsActive = state;
		UIToggle prev = current;
		current = this;
		try { EventDelegate.Execute(onChange); } finally { current = prev; }
	}

	public void OnClick()
	{
		if (!enabled || (group != 0 && value)) return;
		value = !value;
	}
}

public class UIGrid : UIWidgetContainer
{
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	// Lays the active children out in 200-unit cells, in child order, in one row.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in NGUITools.ActiveChildren(transform))
			t.localPosition = new Vector3(i++ * 200f, 0f, 0f);
	}
}

public class UITable : UIWidgetContainer
{
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	// Stacks the active children downwards by their widget heights.
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform t in NGUITools.ActiveChildren(transform))
		{
			UIWidget w = t.GetComponent<UIWidget>();
			t.localPosition = new Vector3(0f, y, 0f);
			y -= w ? w.height : 0f;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	Vector3 mStart;
	bool mHasStart;

	void Awake() { mStart = transform.localPosition; mHasStart = true; }

	// Back to the top-left: the position the view started at.
	public void ResetPosition()
	{
		if (mHasStart) transform.localPosition = mStart;
	}
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; if (label) label.text = mValue; }
	}

	// Stand-in hook: the text the player typed (the Player's `tap OBJECT OnInput TEXT`).
	public void OnInput(string text) { value = text; }
}

public class UIPopupList : UIWidgetContainer
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mSelected;

	public string value
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			mSelected = value;
			UIPopupList prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); } finally { current = prev; }
		}
	}

	public void AddItem(string text) { items.Add(text); }

	// Stand-in hook: the item the player picked (the Player's `tap OBJECT OnInput ITEM`).
	public void OnInput(string item) { value = item; }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void BoolDelegate(GameObject go, bool state);
	public BoolDelegate onPress;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener l = go.GetComponent<UIEventListener>();
		if (!l) l = go.AddComponent<UIEventListener>();
		return l;
	}

	public void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	// A tap is a press and a release.
	public void OnClick() { OnPress(true); OnPress(false); }
}

public class UICamera : MonoBehaviour
{
	static readonly List<UICamera> list = new List<UICamera>();

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public static Camera mainCamera
	{
		get
		{
			UICamera ui = FindCameraForLayer(0);
			if (!ui) return null;
			Camera cam = ui.GetComponent<Camera>();
			return cam ? cam : ui.gameObject.AddComponent<Camera>();
		}
	}

	// Layers are not modelled: the game has one UI camera, the first enabled one.
	public static UICamera FindCameraForLayer(int layer)
	{
		list.RemoveAll(c => !c);
		return list.Count > 0 ? list[0] : null;
	}
}

public class Spin : MonoBehaviour
{
	public Vector3 rotationsPerSecond = new Vector3(0f, 0.1f, 0f);

	void Update()
	{
		Vector3 e = transform.localRotation.eulerAngles + rotationsPerSecond * (360f * Time.deltaTime);
		transform.localRotation = Quaternion.Euler(e);
	}
}
