using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The campaign win reward roulette (ResultUI_Campaign.m_RouletteUI). Spins the slots slower and slower to stop at the slot the
/// server chose (probIndex), shows the result for a moment and sends "RoultteEnd" to target.
/// A slot with prob_id 0 is a gold reward (prob_value).
/// </summary>
public class RouletteUI : MonoBehaviour
{
	const int ROUND = 3;			// Turns before stopping
	const float STEP_MIN = 0.05f;	// Time between slots (start to end)
	const float STEP_MAX = 0.35f;
	const float RESULT_TIME = 1.0f;

	public UILabel m_ValueLabel;

	public void Init(int probIndex, GameObject target, List<CRemoteProbData_S> values)
	{
		StopAllCoroutines();
		StartCoroutine(Spin(probIndex, target, values));
	}

	IEnumerator Spin(int probIndex, GameObject target, List<CRemoteProbData_S> values)
	{
		if (values.Count > 0)
		{
			int stepCount = values.Count * ROUND + probIndex;
			for (int i = 0; i <= stepCount; i++)
			{
				SetValue(values[i % values.Count]);
				yield return new WaitForSeconds(Mathf.Lerp(STEP_MIN, STEP_MAX, (float)i / stepCount));
			}
		}

		yield return new WaitForSeconds(RESULT_TIME);
		target.SendMessage("RoultteEnd");
	}

	void SetValue(CRemoteProbData_S value)
	{
		if (value.prob_id == 0)
			m_ValueLabel.text = Singleton<StringMng>.Instance.Sum("GOLD +", Singleton<Util>.Instance.GetNumberFormat(value.prob_value));
		else
			m_ValueLabel.text = "-";
	}
}
