/*
 * Thin entry points that forward game events to the DBController, PVPRequestController and GameMng
 * singletons, so UI code and response handlers can start a request with one call. Login and
 * base-data loads pass a DBController.QUERY_TYPE to dbconnect. Battle and ghost calls go through
 * PVPRequestController, which in turn calls DBController. Several methods first write shared
 * state, such as PlayUI.m_playType, the PvpData play type or the AiTable opponent, before the
 * request or scene change that follows them.
 */
using UnityEngine;
using Nettention.Proud;

public class DBControllerRefer : Singleton<DBControllerRefer> {

    public void Login()
    {
        DBController.GetInstance().dbconnect(DBController.QUERY_TYPE.LOGIN);
    }
    public void GetUserBase()
    {
        DBController.GetInstance().dbconnect(DBController.QUERY_TYPE.BASE_DATA);
    }

    public void GoMainScene()
    {
        // PVPResponseController.ResponsePanelCheck calls this right after it disconnects. The
        // main-scene flag is changed first, and only then is the BASE_DATA query started.
        GameMng.GetInstance().ChangeMainSceneFlag();
        GetUserBase();
    }
    public void DuplicateName()
    {
        // ResponseResigterUserDatadb calls this on error_id 3. The message box receives
        // CartoonUI's GameObject and the method name EnableNameInput as its target.
        GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get( STRING.ID.ST_DuplicateName ), CartoonUI.GetInstance().gameObject, "EnableNameInput");
    }

    //pvp
    public void GoBattleLobby()
    {
        // The PvP play type is recorded in PvpData before the BATTLE_LOBBY query is sent.
        Singleton<PvpData>.Instance.SetPvP(PlayUI.PLAY_TYPE.PVP);
        DBController.GetInstance().dbconnect(DBController.QUERY_TYPE.BATTLE_LOBBY);
    }

    public void BattleReady()
    {
        PVPRequestController.GetInstance().p2pRequestLoading(1);
    }

    public void SendBattleAction(int actionType, float fHitRate, float TimeCheck = 0)
    {
        // If the opponent has disconnected, or the opponent is a ghost, nothing is sent to a peer.
        // Instead, a SHOOT from the player is answered locally: the enemy runs LOSE with the same
        // hit rate and a time of 0.
        if (DBController.GetInstance().m_isEnemyDisconnect || PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST)
        {
            // Enum.Parse on the number's string maps it to ENEMY_ACTION by value. A number with no
            // named member still parses to that raw value, and then nothing happens because only
            // SHOOT is acted on.
            EnemyMng.ENEMY_ACTION eAction = (EnemyMng.ENEMY_ACTION)System.Enum.Parse(typeof(EnemyMng.ENEMY_ACTION), actionType.ToString());
            
            if (eAction == EnemyMng.ENEMY_ACTION.SHOOT)
            {
                EnemyMng.GetInstance().RunEnemyAction(EnemyMng.ENEMY_ACTION.LOSE, fHitRate, 0f);
            }
        }
        else
        {
            // An actionType of -1 is never forwarded to the peer.
            if (actionType != -1)
                PVPRequestController.GetInstance().p2pRequestBattle(actionType, fHitRate, TimeCheck);
        }
    }

    public void RequestBattleResult( int win, int ghost, float rank_time)
    {
        // The fourth argument encodes the previous outcome: 2 for a first match, 1 if beforeResult
        // is WIN, and 0 otherwise. The revenge flag is false only for a first match.
        if (Singleton<PvpData>.Instance.m_FirstMatch)
        {
            PVPRequestController.GetInstance().p2pRequestBattleResult(win, ghost, rank_time, 2, false);
        }
        else
        {
            if (Singleton<PvpData>.Instance.beforeResult == PvpData.BeforeResultType.WIN)
            {
                PVPRequestController.GetInstance().p2pRequestBattleResult(win, ghost, rank_time, 1, true);
            }
            else
            {
                PVPRequestController.GetInstance().p2pRequestBattleResult(win, ghost, rank_time, 0,true);
            }
        }
    }

    //ghost

    public void SendGhostMakeResult()
    {
        // Sends the first six entries of the player's ghost time list, so timeList must hold at
        // least six items or the indexing throws.
        PVPRequestController.GetInstance().GostRequestRegister(Singleton<GhostData>.Instance.playerGhost.timeList[0], Singleton<GhostData>.Instance.playerGhost.timeList[1], Singleton<GhostData>.Instance.playerGhost.timeList[2], Singleton<GhostData>.Instance.playerGhost.timeList[3], Singleton<GhostData>.Instance.playerGhost.timeList[4], Singleton<GhostData>.Instance.playerGhost.timeList[5]);
    }

    public void RequesMakeGhost(bool first)
    {
        // first maps to again_check 0, and a repeat maps to 1.
        if (first)
        {
            PVPRequestController.GetInstance().GostRequestRegisterStart(0);
        }
        else
        {
            PVPRequestController.GetInstance().GostRequestRegisterStart(1);
        }
    }

    public void StartMakeGhost()
    {
        // StartMakeGhost is called from ResponseGostRegisterStart on error_code 0. The mode and
        // the empty opponent are set before the scene switch, so they are in place when VsUI
        // loads.
        PlayUI.m_playType = PlayUI.PLAY_TYPE.MAKE_GHOST;
        Singleton<AiTable>.Instance.SetEmptyChar();
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
        
    }

    public void StartBattleWithGhost()
    {
        PVPRequestController.GetInstance().GostRequestbattle();
    }

}
