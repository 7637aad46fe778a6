/*
 * Tracks a four-round time attack: each round's clear time, the best time per round and the best
 * total, with 0 standing for no record. Init clears the round in PlayData and equips that round's
 * gun. RecordTime stores TimeMng.m_playTime for the current round, and UpdateBestTime keeps the
 * faster of the old and new records. GetDiff and GetDiffTotal format the gap to the best.
 */
using UnityEngine;


public class TimeAttack : Singleton<TimeAttack>
{
	private const float EmptyRecord = 0.0f;

	public enum TimeType
	{
		Round1 = 0,
		Round2,
		Round3,
		Round4,

		Total,
		Max,
	};

	public float bestTotalTime { get; private set; }
	/// <summary>
	/// Both arrays hold four entries, Round1 to Round4; Total and Max are not indexes into them.
	/// </summary>
	public readonly float[] recordTime		= new float[(int)TimeType.Round4+1];
	private float[] bestRecordTime			= new float[(int)TimeType.Round4+1];

	public void SetRound()
	{
		// The gun table is indexed by GetRound() directly, while the record arrays use GetRound()
		// - 1.
		Singleton<PlayerData>.Instance.SetGunData
		( Singleton<ConstData>.Instance.TIMEATTACK_GunID[Singleton<PlayData>.Instance.GetRound()] );
	}

	public void RecordTime()
	{
		recordTime[Singleton<PlayData>.Instance.GetRound() - 1] = TimeMng.m_playTime;

	}

	public void Init()
	{
		Singleton<PlayData>.Instance.ClearRound();
		SetRound();
	}

	public float GetTotalTime()
	{
		float totalTime = 0.0f;

		for( int i = 0; i < recordTime.Length; i++ )
		{
			totalTime += recordTime[i];
		}

		return totalTime;
	}

	public void BestTotalTime(float time)
	{
		bestTotalTime = time;
	}
	public void BestRecordTime(float time1, float time2, float time3, float time4)
	{
		bestRecordTime[0] = time1;
		bestRecordTime[1] = time2;
		bestRecordTime[2] = time3;
		bestRecordTime[3] = time4;
	}

	public bool IsBestRecordTime(int type)
	{
		if( bestRecordTime[type] <= EmptyRecord )	{	return true;	}
		if( recordTime[type] < bestRecordTime[type] == true ) { return true; }

		return false;
	}

	public bool IsBestRound ()
	{
		if (bestRecordTime [Singleton<PlayData>.Instance.GetRound () - 1] <= EmptyRecord) {	return true; }
		if (recordTime [Singleton<PlayData>.Instance.GetRound () - 1] < bestRecordTime [Singleton<PlayData>.Instance.GetRound () - 1] == true) {return true;}
		return false;
	}

	public bool IsBestTotalTime()
	{
		if( bestTotalTime <= EmptyRecord)	{	return true;	}
		if( GetTotalTime() < bestTotalTime == true ) { return true; }

		return false;
	}

	public void UpdateBestTime()
	{
		float totalTime = 0.0f;

		for( int i = 0; i < recordTime.Length; i++ )
		{
			// Each round's best keeps the lower time. The total best compares this run's sum, not
			// the sum of the best rounds: runs of 10, 12, 11 and 9 over bests of 0, 13, 10 and 9
			// give bests of 10, 12, 10 and 9 and a run total of 42.
			if( bestRecordTime[i] <= EmptyRecord )
			{
				bestRecordTime[i] = recordTime[i];
			}
			else if( recordTime[i] < bestRecordTime[i] )
			{
				bestRecordTime[i] = recordTime[i];
			}

			totalTime += recordTime[i];
		}

		if( bestTotalTime <= EmptyRecord )
		{
			bestTotalTime = totalTime;
		}
		else if( totalTime < bestTotalTime )
		{
			bestTotalTime = totalTime;
		}
	}

	public string GetDiff( int round )
	{
		float diff = recordTime[round] - bestRecordTime[round];

		// A negative diff, faster than the best, takes the first tag with no added sign. Zero or
		// slower takes the second tag and a plus sign: 12.3 against 12.8 gives -0.5.
		if( diff < 0.0f )
		{
			return string.Format( "{0}{1}", "[FF0000]", Singleton<Util>.Instance.GetTimeformat( diff ) );
		}

		return string.Format( "{0}+{1}", "[00B5FF]", Singleton<Util>.Instance.GetTimeformat( diff ) );
	}

	public string GetDiffTotal()
	{
		float diff = GetTotalTime() - bestTotalTime;

		if( diff < 0.0f )
		{
			return string.Format( "{0}{1}", "[FF0000]", Singleton<Util>.Instance.GetTimeformat( diff ) );
		}

		return string.Format( "{0}+{1}", "[00B5FF]", Singleton<Util>.Instance.GetTimeformat( diff ) );
	}
}
