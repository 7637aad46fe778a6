/*
 * Tracks which of the six campaign stages are cleared, whether the latest clear was the first for
 * its stage, and the last stage cleared, where -1 means none yet.
 */
using UnityEngine;

public class CampainUserData : Singleton<CampainUserData>
{
	public const int MAX_STAGE = 6;

	public bool m_bIsFirstClear = false;
	public bool[] m_stageClear = new bool[MAX_STAGE];

	public int m_lastClearStage = -1; 

    public void SetClear(int stageNum)
    {
        // stageNum must be 0..5; clearing a stage again sets m_bIsFirstClear to false.
        if (!m_stageClear[stageNum])
            m_bIsFirstClear = true;
        else
            m_bIsFirstClear = false;

        m_stageClear[stageNum] = true;

        m_lastClearStage = stageNum;
    }

    //最後のステージをクリアしていたらTrue
    public bool IsAllClearStage()
    {

		if (m_lastClearStage >= GetLastStageNum())
			return true;
		return false;
    }

	public int GetLastStageNum()
	{
		return MAX_STAGE - 1;
	}
}
