using UnityEngine;
using System.Collections;

/// <summary>
/// 씬 전환 페이드. EndScene 은 fadeTime 동안 화면을 어둡게 한 뒤 씬을 읽고, 같은 시간 동안 다시 밝힌다.
/// 덮개(m_Cover)는 알파만 바꾼다. 일시정지(timeScale 0) 중에도 전환되도록 실제 시간으로 센다.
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
		// 전환 중에 다시 불리면 새 전환이 이긴다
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
