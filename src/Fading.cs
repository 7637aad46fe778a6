using UnityEngine;
using System.Collections;

/// <summary>
/// Scene change fade. EndScene darkens the screen over fadeTime, loads the scene, then brightens it again over the same time.
/// Only the cover's (m_Cover) alpha changes. It counts in real time so that scenes change during a pause (timeScale 0) too.
/// </summary>
public class Fading : MonoBehaviour
{
	public UIWidget m_Cover;

	static Fading instance;

	public static Fading GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(Fading)) as Fading;
			if (!instance)
				Debug.LogError("There needs to be one active Fading script on a GameObject in your scene.");
		}
		return instance;
	}

	public void EndScene(string sceneName, float fadeTime)
	{
		// Called again during a change, the new change wins
		StopAllCoroutines();
		StartCoroutine(Fade(sceneName, fadeTime));
	}

	IEnumerator Fade(string sceneName, float fadeTime)
	{
		yield return StartCoroutine(FadeTo(0f, 1f, fadeTime));
		Application.LoadLevel(sceneName);
		yield return StartCoroutine(FadeTo(1f, 0f, fadeTime));
	}

	IEnumerator FadeTo(float from, float to, float fadeTime)
	{
		float time = 0f;
		while (time < fadeTime)
		{
			time += Time.unscaledDeltaTime;
			SetAlpha(Mathf.Lerp(from, to, time / fadeTime));
			yield return null;
		}
		SetAlpha(to);
	}

	void SetAlpha(float alpha)
	{
		Color color = m_Cover.color;
		color.a = alpha;
		m_Cover.color = color;
	}
}
