/*
 * Shows and removes life hearts for the player and the enemy. SetHeart turns on as many heart
 * objects as PlayData's counts, or hides them all in tutorial, ghost-making and time-attack play.
 * PlayerDeath and EnemyDeath lower a count, start the animator of the lost heart and report
 * whether none remain.
 */
using UnityEngine;
using TAP;

public class HeartMng : MonoBehaviour {
    private static HeartMng instance;
    public GameObject[] PlayerHeart;
    public GameObject[] EnemyHeart;

    /// <summary>
    /// Finds the scene instance on first use and caches it; the result is null, with an error
    /// logged, if none is active.
    /// </summary>
    public static HeartMng GetInstance() {
        if (!instance) {
            instance = FindObjectOfType(typeof (HeartMng)) as HeartMng;

            if (!instance) {
                Debug.LogError("There needs to be one active HeartMng script on a GameObject in your scene.");
            }
        }

        return instance;
    }

    public void SetHeart()
    {
        if (PlayData.Instance.m_bIsTutorial || // Tutorial
            PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST || //Wave 배틀 중 고스트(PvP, RPT) 를 만들 때
            PlayUI.m_playType == PlayUI.PLAY_TYPE.TIMEATTACK) {
            for(int i = 0; i < PlayerHeart.Length; ++i){
                PlayerHeart[i].SetActive(false);
                EnemyHeart[i].SetActive(false);
            }
        } else {
            // With a count of 3 and five heart objects, indices 0 to 2 are shown and 3 and 4 are
            // hidden.
            for (int i = 0; i < PlayerHeart.Length; ++i)
            {
                if (i < PlayData.Instance.m_playerHeartCount)
                    PlayerHeart[i].SetActive(true);
                else
                    PlayerHeart[i].SetActive(false);
            }
            for (int i = 0; i < EnemyHeart.Length; ++i)
            {
                if (i < PlayData.Instance.m_enemyHeartCount)
                    EnemyHeart[i].SetActive(true);
                else
                    EnemyHeart[i].SetActive(false);
            }
        }
    }

    public bool EnemyDeath()
    {
        // The count drops before indexing, so going from 3 to 2 animates EnemyHeart[2], the last
        // heart that was shown.
        PlayData.Instance.m_enemyHeartCount--;
        EnemyHeart[PlayData.Instance.m_enemyHeartCount].GetComponent<Animator>().enabled = true;

        if (PlayData.Instance.m_enemyHeartCount <= 0)
        {
            return true;
        }

        return false;
    }

    public bool PlayerDeath()
    {
        PlayData.Instance.m_playerHeartCount--;
        PlayerHeart[PlayData.Instance.m_playerHeartCount].GetComponent<Animator>().enabled = true;

        if (PlayData.Instance.m_playerHeartCount <= 0)
        {
            return true;
        }

        return false;
    }
}
