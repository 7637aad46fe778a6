using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 캠페인 승리 보상 룰렛 (ResultUI_Campaign.m_RouletteUI). 서버가 정한 칸(probIndex)에서 멈추도록
/// 칸들을 점점 느리게 돌린 뒤, 결과를 잠깐 보여주고 target 에 "RoultteEnd" 를 보낸다.
/// prob_id 0 인 칸은 골드 보상(prob_value).
/// </summary>
public class RouletteUI : MonoBehaviour
{
	const int ROUND = 3;			// 멈추기 전에 도는 바퀴 수
	const float STEP_MIN = 0.05f;	// 칸 사이 시간 (처음 ~ 끝)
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
