/*
 * Stores two sets of six action timestamps, one recorded from the player and one received for the
 * enemy, used to replay a ghost opponent. Slot 4 holds the bullet-load time and slot 5 the shoot
 * time. GetAddedShootTime delays the stored shoot time by a random amount.
 */
using UnityEngine;

public class GhostData : Singleton<GhostData>
{
	public class Ghost
	{
		public readonly float[] timeList = new float[Time_Max];

		public void SetTime(int index, float time)
		{
			timeList[index] = time;
		}
		public void SetTime(float time0, float time1,
							float time2, float time3,
							float time4, float time5)
		{
			timeList[0] = time0;
			timeList[1] = time1;
			timeList[2] = time2;
			timeList[3] = time3;
			timeList[Time_BulletLoad] = time4;
			timeList[Time_Shoot] = time5;
		}
		/// <summary>
		/// Adds a random delay between 0 and GhostShootTimeAddMax+1 to the shoot time: a shoot time
		/// of 2.0 with a draw of 0.7 gives 2.7.
		/// </summary>
		public float GetAddedShootTime()
		{
			float addTime = MersenTwister.RandomRange(  0.0f
													,   Singleton<ConstData>.Instance.GhostShootTimeAddMax+1.0f);

		    if (addTime < 0)
		        addTime = 1.5f;
		    return timeList[Time_Shoot] + addTime;
		}
	}

	private const int Time_Max		= 6;
	public const int Time_Shoot		= 5;
	public const int Time_BulletLoad	= 4;


	
	//----------------------------------------------------
	public readonly Ghost playerGhost	= new Ghost();
	public readonly Ghost enemyGhost	= new Ghost();

	//----------------------------------------
	public float playerMadeGhostTime	{ get; private set; }

	//----------------------------------------------------
	public void SetPlayerGhostTime(int index)
	{
		// -1 and indexes of 6 or more are ignored; the stored value is the current
		// TimeMng.m_playTime.
		if( index != (-1) && index < Time_Max )
		{
			playerGhost.SetTime(index, TimeMng.m_playTime);
		}
	}
	public void SetEnemyGhostTime(
									float time0, float time1
								,	float time2, float time3
								,	float time4, float time5)
	{
		enemyGhost.SetTime( time0, time1
						,   time2, time3
						,   time4, time5 );
	}

	public void SetMadeGhostTime(float time)
	{
		playerMadeGhostTime = time;
	}
}
