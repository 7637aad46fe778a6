using UnityEngine;

/// <summary>
/// 대전 중 스킬(아이템) 버튼 (PlayMng.m_skillButton1/2). 한 번 쓰면 bUse, 다른 스킬을 쓰면 잠깐 잠긴다.
/// </summary>
public class ItemButoonUI : MonoBehaviour
{
	const float EFFECT_TIME = 1.0f;

	public UIButton m_Button;
	public GameObject m_UseEffect;

	public bool bUse = false;

	public void ButtonEnable(bool enable)
	{
		m_Button.isEnabled = enable;
	}

	/// <summary>time 초 동안 잠근다. 그 사이 이 스킬을 쓰지 않았으면 다시 누를 수 있다.</summary>
	public void DisableButton(float time)
	{
		ButtonEnable(false);
		Invoke("ReEnable", time);
	}

	void ReEnable()
	{
		if (!bUse)
			ButtonEnable(true);
	}

	public void EnableSkillUseEffect(bool enable)
	{
		m_UseEffect.SetActive(enable);
	}

	public void UseSkill()
	{
		bUse = true;
		CancelInvoke("ReEnable");
		Invoke("HideEffect", EFFECT_TIME);
	}

	void HideEffect()
	{
		EnableSkillUseEffect(false);
	}
}
