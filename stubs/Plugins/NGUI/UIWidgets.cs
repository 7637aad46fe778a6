// Stands in for NGUI's widgets and panel (UIRect, UIWidget, sprites, UILabel, UIPanel): they hold the state the game sets.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public virtual float alpha { get { return 1f; } set { } }

	// NGUI refreshes layout/draw calls here; the game calls it directly to force a refresh.
	public void Update() { OnUpdate(); }

	protected virtual void OnUpdate() { }
}

public class UIWidget : UIRect
{
	Color mColor = Color.white;
	int mWidth = 100, mHeight = 100;

	public int depth;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha { get { return mColor.a; } set { mColor.a = Mathf.Clamp(value, 0f, 1f); } }

	public int width { get { return mWidth; } set { mWidth = value < 2 ? 2 : value; } }

	public int height { get { return mHeight; } set { mHeight = value < 2 ? 2 : value; } }

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	public void SetDimensions(int w, int h) { width = w; height = h; }

	public void ResizeCollider()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box) box.size = new Vector3(mWidth, mHeight, 0f);
	}

	// Without art there is no native size; NGUI's rule of even dimensions is kept.
	public virtual void MakePixelPerfect()
	{
		width = (width + 1) / 2 * 2;
		height = (height + 1) / 2 * 2;
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }

	// NGUI's handler for a popup list's onChange: shows the picked item.
	public void SetCurrentSelection() { if (UIPopupList.current != null) text = UIPopupList.current.value; }
}

public class UIBasicSprite : UIWidget
{
	float mFill = 1f;

	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp(value, 0f, 1f); } }
}

public class UISprite : UIBasicSprite
{
	public string spriteName { get; set; }
}

public class UI2DSprite : UIBasicSprite
{
	public Sprite sprite2D { get; set; }
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp(value, 0f, 1f); } }
}
