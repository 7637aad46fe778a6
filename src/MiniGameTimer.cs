/*
 * A scene-wide countdown timer that starts the mini game count again once it runs out. GetInstance
 * finds the one MiniGameTimer in the scene and keeps it. Each LateUpdate, while the mini game
 * cannot be played, it takes off TimeMng's frame delta until the time reaches zero, then calls
 * ResouceDB.FullMiniGameCount. GetRemainTime turns the remaining seconds into hours and minutes.
 */
using UnityEngine;

public class MiniGameTimer : MonoBehaviour {
	
	private static MiniGameTimer instance;
	public float m_ReaminTime {get; private set;}
	
	public static MiniGameTimer GetInstance() {
		if(!instance) {
			instance = FindObjectOfType(typeof(MiniGameTimer)) as MiniGameTimer;
			if (!instance) {
				Debug.LogError ("There needs to be one active MiniGameTimer script on a GameObject in your scene.");
			}
		}
		return instance;
	}
	
	public void SetTime(int _ReaminTime)
	{
		m_ReaminTime	=	_ReaminTime;
	}
	
	public void ResetFullTime()
	{
		m_ReaminTime	=	Singleton<ConstData>.Instance.MiniGame_ResetTime;
	}
	
	public string GetRemainTime()
	{
		// The cast comes before the division, so the seconds are cut to whole numbers. For
		// example, 3725.8 gives 3725, which is hour 1 and min 2, shown as "01:02". Seconds are not
		// shown.
		int hour 		= 	(int)m_ReaminTime/3600;
		int min 		= 	((int)m_ReaminTime%3600)/60;
		string strRaminTime = string.Format("{0:D2}:{1:D2}", hour, min);
		
		return strRaminTime;
	}
	
	void LateUpdate()
	{
		if(!Singleton<ResouceDB>.Instance.MiniGameAble())
		{
			// FullMiniGameCount is called on every frame while the time stays at or below zero.
			// The count stops only once it makes MiniGameAble true.
			if(m_ReaminTime > 0)
				m_ReaminTime -= TimeMng.m_fDeltaTime;
			else
				Singleton<ResouceDB>.Instance.FullMiniGameCount();
		}
	}
}
