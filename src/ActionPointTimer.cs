/*
 * Counts down the time until the next action point comes back, once per frame in LateUpdate, using
 * TimeMng.m_fDeltaTime. When the countdown passes zero, it adds a point through ResouceDB and
 * restarts from ConstData.TIME_ActionPoint unless stamina is full. A stopped countdown restarts as
 * soon as stamina falls below the maximum.
 */
using UnityEngine;

public class ActionPointTimer : MonoBehaviour {
	
	//=============================================================================
	// フィールド
	//=============================================================================
	static ActionPointTimer instance;
	float m_ReaminTime;

	/// <summary>
	/// Finds the scene's component on first use and caches it. It logs an error when none is
	/// active.
	/// </summary>
	public static ActionPointTimer GetInstance()
	{
		if( !instance )
		{
			instance = FindObjectOfType( typeof( ActionPointTimer ) ) as ActionPointTimer;
			
			if( !instance )
			{
				Debug.LogError( "There needs to be one active ActionPointTimer script on a GameObject in your scene." );
			}
		}
		
		return instance;
	}

	public void SetTime(int _ReaminTime)
	{
		m_ReaminTime = _ReaminTime;
	}
	public void RefreshMaxTime(){
		m_ReaminTime = Singleton<ConstData>.Instance.TIME_ActionPoint;
	}

	public float GetTime(){
		return m_ReaminTime;
	}

	void LateUpdate () {
		if (m_ReaminTime > 0)
		{
			m_ReaminTime -= TimeMng.m_fDeltaTime;
			// Overshoot is kept: 0.01 left with a 0.03 frame gives -0.02, which still counts as
			// reaching zero.
			if (m_ReaminTime <= 0){
                // カウンターゼロになったタイミングで 回復
                {
                    // The point is added first; the timer restarts only while stamina is still
                    // below the maximum, otherwise the countdown stays stopped.
                    Singleton<ResouceDB>.Instance.AddActionPoint();
                    if (!Singleton<ResouceDB>.Instance.IsPointMax()) RefreshMaxTime();
                }
			}
		}
        else if (!Singleton<ResouceDB>.Instance.IsPointMax() ) // カウンターが止まっているのに最大でないのでカウンターを再開
        {
			RefreshMaxTime ();
		}
	}
}
