/*
 * Hides its GameObject, or once player HP is zero or below, runs the fail action while the camera
 * moves and shows the enemy otherwise.
 */
using UnityEngine;

public class FxCommon : MonoBehaviour
{
    public void Disable()
    {
        this.gameObject.SetActive(false);
    }

    public void ShowEnemy()
    {
        if (Singleton<PlayerData>.Instance.m_hp > 0)
            return;

        // The shared camera-moving flag decides which of the two game managers handles the zero-HP
        // case.
        if (FireButton.m_bIsCameraMoving == true)
        {
            PlayUI.GetInstance().FailAction();
        }
        else
        {
            PlayMng.GetInstance().ShowEnemy();
        }
    }
}
