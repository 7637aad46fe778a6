/*
 * Switches between the main and play UI roots, leaving one active and the other inactive after
 * each call, and is reached through a scene instance found on first use.
 */
using UnityEngine;

public class UIMng : MonoBehaviour
{
    private static UIMng instance;
    public GameObject m_MainUI;
    public GameObject m_PlayUI;

    public static UIMng GetInstance()
    {
        if (!instance)
        {
            // The first call searches the scene. If no instance exists, it logs an error and
            // returns null.
            instance = FindObjectOfType(typeof(UIMng)) as UIMng;
            if (!instance)
            {
                Debug.LogError("There needs to be one active UIMng script on a GameObject in your scene.");
            }
        }

        return instance;
    }

    public void ShowMain()
    {
        m_MainUI.SetActive(true);
        m_PlayUI.SetActive(false);
    }
    public void ShowPlayUI()
    {
        m_PlayUI.SetActive(true);
        m_MainUI.SetActive(false);
    }
}
