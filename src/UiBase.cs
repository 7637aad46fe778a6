/*
 * Base for UI panels that records open panels on one static stack and routes the back button.
 * Enabling a panel pushes its GameObject, and disabling one pops the top entry. OnBackButton
 * chooses by scene and play type. In PvP it asks to leave; in other battle or result scenes it
 * pauses or asks to return to main. Elsewhere it sends OnClose to the top panel, or flags the exit
 * message when no panel is open.
 */
using UnityEngine;
using System.Collections;

public class UiBase : MonoBehaviour
{
    /// <summary>
    /// Shared by every UiBase subclass and holds GameObjects. It is non-generic, so entries are
    /// cast on Peek.
    /// </summary>
    static System.Collections.Stack m_objStack = new System.Collections.Stack();

    /// <summary>
    /// 활성화된 활성화 게임오브젝트를 첨가
    /// </summary>
    public virtual void OnEnable()
    {
        m_objStack.Push(gameObject);
    }

    public virtual void OnDisable()
    {
        // Pops the top entry whichever panel is being disabled, so the stack stays in step only if
        // panels close in reverse order of opening. An empty stack is left as it is.
        if (m_objStack.Count != 0)
        {
            m_objStack.Pop();
        }
    }

    public void OnDistroy()
    {
        OnDisable();
    }

    public static void OnBackButton()
    {
        if (IsPvpPlaying())
        {
            // While a message box shows, the top panel gets OnClose through SendMessage. Otherwise
            // the confirmation's yes answer goes to PVPRequestController as "PanelCheck".
            if (GameMng.GetInstance().IsShowMessageBox())
            {
                GameObject eObj = (GameObject)m_objStack.Peek();
                eObj.SendMessage("OnClose");
            }
            else
            {
                GameMng.GetInstance().ShowMessageBoxYesNo(
                    Singleton<StringMng>.Instance.Get(1010),
                    PVPRequestController.GetInstance().gameObject, "PanelCheck");
            }
        }
        else if (CheckGoMainScene() && !Singleton<PlayData>.Instance.m_bIsTutorial)
        {
            // In the Battle scene, these single-player modes toggle pause instead of prompting,
            // and return before the message box handling below.
            if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE
            || PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST
            || PlayUI.m_playType == PlayUI.PLAY_TYPE.TIMEATTACK
            || PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI)
            {
                if (GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Battle)
                {
                    GameMng.GetInstance().CloseMessageBoxOK();

                    if (PlayUI.GetInstance().IsPause())
                    {
                        GameObject eObj = (GameObject)m_objStack.Peek();
                        eObj.SendMessage("OnClose");
                    }
                    else
                    {
                        PlayUI.GetInstance().PauseGame();
                    }
                    

                    return;
                }
            }

            if (GameMng.GetInstance().IsShowMessageBox())
            {
                GameObject eObj = (GameObject)m_objStack.Peek();
                eObj.SendMessage("OnClose");
            }
            else
            {
                GameMng.GetInstance().ShowMessageBoxYesNo(
                    Singleton<StringMng>.Instance.Get(1010),
                    GameMng.GetInstance().gameObject, "GoMainAndDisconnect");
            }
        }
        else
        {
            if (m_objStack.Count > 0) 
            {
                GameObject eObj = (GameObject)m_objStack.Peek();
                eObj.SendMessage("OnClose");
            }
            else
            {
                // With no panel open, the back press sets GameMng.bExitMessage.
                GameMng.bExitMessage = true;
            }
        }
    }

    public static bool IsPvpPlaying()
    {
        if (GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Battle
                || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.VsUI)
        {
            // Only PVP and GHOST count, and only in the Battle or VsUI scenes.
            if( PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST )
            {
                return true;
            }
        }

        return false;
    }

    static bool CheckGoMainScene()
    {
        // Lists the scenes from which back leads to the return-to-main prompt.
        if (GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Battle
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.VsUI
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Result_Campaign
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.PVP_ResultUI
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Follow_ResultUI
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.GhostMake_ResultUI
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.TimeAttack_Result
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.WaitingRoom
            || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.WaitingRoomFriend)
        {
            return true;
        }

        return false;
    }
}
