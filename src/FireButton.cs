/*
 * Starts the aim animation at a speed computed from setup stats, hides all enemy parts, and blocks
 * further triggers through a static flag until OnEnable clears it.
 */
using UnityEngine;

public class FireButton : MonoBehaviour {

	public Animator FireAni;
    public Transform MainCamera;

    private float fAniSpeed = 1f;

    public static bool m_bIsCameraMoving = false;

    public void Targeting()
    {
        if (m_bIsCameraMoving == false)
        {
            FireAni.enabled = true;
            string strlog = string.Empty;
            FireAni.speed = CalcStat.CalcTotalSetupSpeed(ref strlog);
            FireAni.Play("TakeAim");

            // Static flag, so it blocks Targeting on every FireButton until one is enabled again.
            m_bIsCameraMoving = true;
            PartGenerator.GetInstance().Kinematic(true);
            EnemyMng.GetInstance().HideAllParts();
        }
    }

    void OnEnable()
    {
        m_bIsCameraMoving = false;
        FireAni.enabled = false;
    }
}
