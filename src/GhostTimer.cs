/*
 * Provides a separate countdown, set in whole seconds and reduced by TimeMng.m_fDeltaTime each
 * LateUpdate while it is positive. It takes no action at zero, so callers poll GetTime.
 */
using UnityEngine;

public class GhostTimer : MonoBehaviour
{																		// ゴーストタイマー：個別に管理

	//=============================================================================
	// フィールド
	//=============================================================================
	static GhostTimer instance;
	float m_ReaminTime;

	public static GhostTimer GetInstance()
	{
		if( !instance )
		{
			instance = FindObjectOfType( typeof( GhostTimer ) ) as GhostTimer;
			
			if( !instance )
			{
				Debug.LogError( "There needs to be one active GhostTimer script on a GameObject in your scene." );
			}
		}
		
		return instance;
	}

	public void SetTime(int _ReaminTime)
	{
		m_ReaminTime = _ReaminTime;
	}
	public float GetTime(){
		return m_ReaminTime;
	}

	void LateUpdate ()
	{
		// The value can end slightly below zero, by part of the last frame's delta.
		if (m_ReaminTime > 0)
		{
			m_ReaminTime -= TimeMng.m_fDeltaTime;
		}
	}
}
