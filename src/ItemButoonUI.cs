using UnityEngine;

/// <summary>
/// A skill (item) button in battle (PlayMng.m_skillButton1/2). Once used it is bUse; using the other skill locks it for a moment.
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

	/// <summary>Locks it for time seconds. If this skill was not used meanwhile, it can be pressed again.</summary>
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
