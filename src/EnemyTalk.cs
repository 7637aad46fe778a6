/*
 * Shows the opponent's line each time this label is enabled: after a round the player won it shows
 * a round-lose line, otherwise a round-win line, then fades the label in. The line is chosen by
 * how many rounds with that outcome came before, using counters that are static and so shared by
 * every instance until ResetCount clears them.
 */
using UnityEngine;

public class EnemyTalk : MonoBehaviour {

    public UILabel m_talkLabel;
    public TweenAlpha m_tweenAlpha;

    /// <summary>
    /// Counters index the dialogue lists; the PVP, GHOST and FOLLOW arrays are indexed directly, so
    /// each needs an entry for every round of that outcome.
    /// </summary>
    static int playerWinCount = 0;
    static int playerLoseCount = 0;

    public static void ResetCount()
    {
        playerWinCount = 0;
        playerLoseCount = 0;
    }

	void OnEnable () 
    {
        if (Singleton<PlayData>.Instance.m_bIsWin == true)
        {
            // For a play type not listed, the text is left unchanged but the counter still
            // advances.
            switch (PlayUI.m_playType)
            {
                case PlayUI.PLAY_TYPE.PVE:
                    m_talkLabel.text = Singleton<AiTable>.Instance.m_AiCharData.GetAiDialogue(CharacterTable.AI_DIALOGUE_TYPE.ROUND_LOSE, playerWinCount);
                    break;
                case PlayUI.PLAY_TYPE.PVP:
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundLose[playerWinCount];
                    break;
                case PlayUI.PLAY_TYPE.GHOST:    // 고스트는 PVP 모드와 동일하게 적용
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundLose[playerWinCount];
                    break;
                case PlayUI.PLAY_TYPE.FOLLOW:
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundLose[playerWinCount];
                    break;
            }
            // Incremented after the lookup, so the first won round uses entry 0 and the second
            // uses entry 1.
            playerWinCount++;
        }
        else
        {
            switch (PlayUI.m_playType)
            {
                case PlayUI.PLAY_TYPE.PVE:
                    m_talkLabel.text = Singleton<AiTable>.Instance.m_AiCharData.GetAiDialogue(CharacterTable.AI_DIALOGUE_TYPE.ROUND_WIN, playerLoseCount);
                    break;
                case PlayUI.PLAY_TYPE.PVP:
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundWin[playerLoseCount];
                    break;
                case PlayUI.PLAY_TYPE.GHOST:
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundWin[playerLoseCount];
                    break;
                case PlayUI.PLAY_TYPE.FOLLOW:
                    m_talkLabel.text = Singleton<PvpData>.Instance.m_charData.m_dialogueRoundWin[playerLoseCount];
                    break;
            }
            playerLoseCount++;
        }
        
        m_tweenAlpha.enabled = true;
	}
}
