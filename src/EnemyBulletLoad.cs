using UnityEngine;
using System.Collections;

/// <summary>
/// 상대의 장전. SetData 의 시간이 지나면(RunProcess) 장전 표시와 장전 소리를 내고 상대를 조준 상태로 바꾼다.
/// PvP 에서는 시간이 0 이고 상대가 보낸 BULLET_LOAD 때 RunProcess 가 불린다.
/// </summary>
public class EnemyBulletLoad : MonoBehaviour
{
	public GameObject m_Bullet;

	float m_loadTime;
	Coroutine _LoadCoroutine;

	public void SetData(float loadTime)
	{
		m_loadTime = loadTime;
		m_Bullet.SetActive(false);
	}

	public void RunProcess()
	{
		// 꺼진 오브젝트에서는 코루틴을 시작할 수 없다
		if (gameObject.activeInHierarchy)
		{
			_LoadCoroutine = StartCoroutine(Load());
		}
	}

	IEnumerator Load()
	{
		yield return new WaitForSeconds(m_loadTime);

		if (EnemyMng.GetInstance().IsDeath())
			yield break;

		m_Bullet.SetActive(true);
		Singleton<GunTable>.Instance.RunLoadSound();
		EnemyMng.GetInstance().SetState(EnemyMng.AI_ACTION_STATE.BULLET_LOADING);
	}

	public void DisableAction()
	{
		if (_LoadCoroutine != null)
		{
			StopCoroutine(_LoadCoroutine);
		}
		m_Bullet.SetActive(false);
	}
}
