using UnityEngine;
using System.Collections;

/// <summary>
/// 게임 내 시간을 관리를 한다.
/// 멀티를 하게 될때도 상대 시간과 이 시간이 같아야 동기화가 맞을수 있다.
/// </summary>

public class TimeMng : MonoBehaviour
{

    /// <summary>
    /// 기존 시간
    /// </summary>

    public static float m_fLastRealTime = 0;


    /// <summary>
    /// 양 time간에 차이 시간.
    /// 0이 아닌경우에 time은 정지 되어 있다고 판단하고 차이 시간을 저장
    /// 0인경우 realtimeSinceStartup : 기존 시간을 저장
    /// </summary>

    public static float m_fDeltaTime = 0;


    /// <summary>
    /// 누적된 현제 time
    /// </summary>

    public static float m_fAccumTime = 0;

    /// <summary>
    /// 게임이 시작하고 플레이 시작 까지 걸린 시간.
    /// 플에이를 끊기지 않게 하기 위해 assetbundle등을 로딩할때 시간을 구해놓아야 한다.
    /// </summary>

    public static float m_readyTime = 0;


    /// <summary>
    /// 플레이 시간
    /// </summary>

    public static float m_playTime = 15.121451f;


    /// <summary>
    /// Only this flag gates playTime and readyTime; SetPause does not set it.
    /// </summary>
    public static bool m_bPause = false;

    private void Awake()
    {

    }
    

    public static void SetPause()
    {

        Time.timeScale = 0;
    }

    public static void SeResume()
    {
        Time.timeScale = 1;


        // Resets the reference time so the first frame after resuming does not add the paused
        // duration.
        m_fLastRealTime = Time.realtimeSinceStartup;
    }


    IEnumerator Start()
    {

        m_fLastRealTime = Time.realtimeSinceStartup;

        while (true)
        {

            // A paused clock adds nothing, so the pause period is never counted in accumulated
            // time.
            if (Time.timeScale == 0)
            {
                m_fDeltaTime = 0;
            }
            else
            {
                // Real-time delta, so it ignores timeScale values other than 0 and 1.
                m_fDeltaTime = Time.realtimeSinceStartup - m_fLastRealTime;
            }



            m_fAccumTime += m_fDeltaTime;

            m_fLastRealTime = Time.realtimeSinceStartup;

            yield return null;
        }
    }


    private void LateUpdate()
    {

        //이것은 후에 타임을 시스템 아이템으로 중지시키거나 할때,
        //중지 됐을 때에도 보스 타임이 흘러가고 있다면 불필요한 작업을 피하게 위함.
        if (!m_bPause)
        {
            // Both totals advance by the unscaled per-frame delta computed in Start.
            m_playTime += m_fDeltaTime;
            m_readyTime += m_fDeltaTime;
        }
    }
}
