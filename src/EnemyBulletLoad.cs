using UnityEngine;
using System.Collections;

/// <summary>
/// The opponent's load. When SetData's time has passed (RunProcess), shows the load mark, plays the load sound and sets the opponent to aiming.
/// In PvP the time is 0, and RunProcess is called on the BULLET_LOAD the opponent sends.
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
		// A coroutine cannot start on an inactive object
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
