/*
 * Shows a reward notice that fades in on enable. Both the close and OK buttons fade it out over
 * the TweenAlpha duration and then deactivate it.
 */
using System.Collections;
using UnityEngine;

public class RankingReward : UiBase
{
	public UILabel m_notice;

	void OnEnable()
	{
		transform.GetComponentInParent<UiBase>().OnEnable();
		GetComponent<TweenAlpha>().PlayForward();
	}

	void Awake()
	{
		m_notice.text = Singleton<StringMng>.Instance.Get(1108);
	}

	public void OnClose()
	{
		StartCoroutine(Close());
	}

	public void OnOK()
	{
		StartCoroutine(Close());
	}

	IEnumerator Close()
	{
		GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);

		gameObject.SetActive(false);
	}
}
