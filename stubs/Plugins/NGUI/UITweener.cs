// Stands in for NGUI's tweens (UITweener, TweenPosition/Scale/Rotation/Alpha): they run over frames and fire onFinished.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor, mDelayLeft;
	int mDirection = 1;
	bool mStarted;

	void OnDisable() { mStarted = false; }

	void Update()
	{
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!mStarted) { mStarted = true; mDelayLeft = delay; }
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= dt;
			if (mDelayLeft > 0f) return;
			dt = -mDelayLeft;
		}
		mFactor += (duration > 0f ? dt / duration : 1f) * mDirection;
		if (style == Style.Loop)
		{
			if (mFactor > 1f || mFactor < 0f) mFactor -= (float)Math.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -1; }
			else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1; }
		}
		else if (mDirection > 0 ? mFactor >= 1f : mFactor <= 0f)
		{
			mFactor = mDirection > 0 ? 1f : 0f;
			Sample(mFactor, true);
			enabled = false;
			if (current == null)
			{
				current = this;
				try { EventDelegate.Execute(onFinished); } finally { current = null; }
			}
			return;
		}
		Sample(mFactor, false);
	}

	/// <summary>
	/// Only clamps the factor to 0 to 1 before OnUpdate, unlike NGUI's UITweener, which also shapes
	/// it through its easing method and animationCurve; this stub has neither.
	/// </summary>
	public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp(factor, 0f, 1f), isFinished); }

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mDirection = forward ? 1 : -1;
		if (!enabled) { enabled = true; mStarted = false; }
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDirection < 0 ? 1f : 0f;
		Sample(mFactor, false);
	}

	protected static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a * (1f - t) + b * t; }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void OnUpdate(float f, bool isFinished) { transform.localScale = Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f, bool isFinished) { transform.localRotation = Quaternion.Euler(Lerp(from, to, f)); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	// Fades the widget or panel on this object.
	protected override void OnUpdate(float f, bool isFinished)
	{
		foreach (UIRect r in GetComponents<UIRect>()) r.alpha = Mathf.Lerp(from, to, f);
	}
}
