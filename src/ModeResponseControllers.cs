/*
 * Server-response handlers for campaign, follow, mini-game, PvP, ghost and time-attack requests.
 * Each class is a singleton whose methods take the RMI HostID and RmiContext plus the reply's
 * fields. A handler copies the reply into shared singletons such as ResouceDB, StatusMng, GunTable
 * and PvpData. It then branches on error_code to change scene or show a message. Many handlers end
 * with DBController.Disconnect, which closes the connection used for that request. Order matters
 * in several places: the play type and the opponent data are stored before ChangeScene or
 * CoroutineVS starts the next screen. Every handler returns true.
 */
using UnityEngine;
using System.Collections.Generic;
using Nettention.Proud;


//캠페인
public class CamPaignResponseController : Singleton<CamPaignResponseController>
{
    /// <summary>
    /// Handles the reply to a campaign start.
    /// </summary>
    public bool ResponseCamPaignStart(HostID remote, RmiContext rmiContext, int action_point, CRemoteStatData_S stat_data, int gun_level,int error_code)
    {
        // On success the mode is set to PVE and the campaign player gun is chosen before the scene
        // change, so VsUI sees both.
        if (error_code == 0)
        {
            PlayUI.m_playType = PlayUI.PLAY_TYPE.PVE;
            Singleton<AiTable>.Instance.SetCampaignPlayerGun();
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
            // The cost is subtracted locally from the current level's m_cost. The action_point
            // value in the reply is not read.
            Singleton<ResouceDB>.Instance.UseActionPoint(Singleton<AiTable>.Instance.m_curLevelData.m_cost);
            Singleton<StatusMng>.Instance.SetValue(stat_data);
            Singleton<GunTable>.Instance.SetGunLevel(
                Singleton<PlayerData>.Instance.selectGun.m_gunID
                , gun_level
                );
        }
        else if (error_code == 101)
        {
            // Error 101 opens the gold-shortfall message.
            ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
        }
        else if (error_code == 300)
        {
            // Error 300 shows the campaign start error. Any other nonzero code shows nothing.
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_CampaignStartErr));
        }
        // Disconnect runs for every error_code, including the unhandled ones.
        DBController.GetInstance().Disconnect();
        return true;
    }




    public bool ResponseCamPaignResult(HostID remote, RmiContext rmiContext, int gold, int level, float campaing_rank, int prob_index,Dictionary<int, CRemoteProbData_S> Prop_data,int error_code)
    {
        print("[m_client] prob_index : " + prob_index);
        // Entries are read by the keys 0 to Count-1, so the dictionary must be keyed by
        // consecutive integers from 0 or the lookup throws KeyNotFoundException.
        for (int i = 0; i < Prop_data.Count; i++)
        {
            print("[m_client] prob_value = " + Prop_data[i].prob_value);
        }

        // The roulette list is cleared on every result. When there is no roulette it therefore
        // stays empty rather than keeping the last campaign's values.
        ResultUI_Campaign.m_RouletteValues.Clear();

        // A prob_id of -1 in entry 0 means there is no roulette, so neither the select index nor
        // the values are filled. Key 0 must exist even in that case.
        if (Prop_data[0].prob_id != -1)
        {
            ResultUI_Campaign.m_RouletteSelectIndex = prob_index;
            for (int i = 0; i < Prop_data.Count; i++)
            {
                ResultUI_Campaign.m_RouletteValues.Add(Prop_data[i]);
            }
        }
        
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.Result_Campaign, 0.5f);
        DBController.GetInstance().Disconnect();
        return true;
    }
}

public class FollowResponseController : Singleton<FollowResponseController>
{
    /// <summary>
    /// Start is not read. Any reply starts the follow battle and overwrites the local action points
    /// with point.
    /// </summary>
    public bool ResponseFollowBattleReady(HostID remote, RmiContext rmiContext, int Start, int point)
    {
        Singleton<PvpData>.Instance.StartPvPFollow();
        Singleton<ResouceDB>.Instance.SetActionPoint(point);
        return true;
    }

    public bool ResponseFollowBattleLobby(HostID remote, RmiContext rmiContext, CRemoteStatData_S stat_data, int gun_level, int error_code)
    {
        // Stats are applied whatever the error code is. The gun level is applied only on 0. This
        // handler does not disconnect.
        Singleton<StatusMng>.Instance.SetValue(stat_data);

        if (error_code == 0)
        {
            Singleton<GunTable>.Instance.SetGunLevel(
                Singleton<PlayerData>.Instance.selectGun.m_gunID
                , gun_level
                );
        }
        return true;
    }

    /// <summary>
    /// Always moves to the follow result scene. win_sum, lose_sum and error_code are not read.
    /// </summary>
    public bool ResponseFollowBattleResult(HostID remote, RmiContext rmiContext, int win_sum, int lose_sum, int error_code)
    {
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.Follow_ResultUI, 0.5f);
        return true;
    }

    /// <summary>
    /// Codes: 0 confirms the follow in FollowUI, 1 means the name was not found, 600 means it is
    /// already followed, 601 means the list is full, and 602 stores the returned record. Each
    /// message is filled in with f_name where the string takes it.
    /// </summary>
    public bool ResponseFollowSend(HostID remote, RmiContext rmiContext, CRemoteUserFollow_S follow, string f_name, int error_code)
    {
        if (error_code == 0)
        {
            FollowUI.GetInstance().CheckFollow( f_name );
        }
        else if (error_code == 1)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Follow_Not_Exist, f_name));
        }
        else if (error_code == 600)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Follow_Exist, f_name));
        }
        else if (error_code == 601)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get( STRING.ID.ST_Follow_Full ));
        }
        else if (error_code == 602)
        {
            // Error 602 adds the follow record from the reply to the local FollowTable and shows
            // no message.
            Singleton<FollowTable>.Instance.AddFollow(follow.f_guid, follow.f_name, follow.f_level, follow.f_rank, follow.f_win, follow.f_lose, follow.pvp_count);
        }
        // Disconnect runs after every branch, including unlisted codes.
        DBController.GetInstance().Disconnect();
        return true;
    }



    public bool ResponseFollow(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserFollow_S> follow, int error_code)
    {
        if (error_code == 0)
        {
            Singleton<FollowTable>.Instance.AddFollowList(follow);
        }
        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseFollowDelete(HostID remote, RmiContext rmiContext, int error_code)
    {
        if (error_code == 0)
        {
            Singleton<FollowTable>.Instance.DeleteFollow();
        }
        DBController.GetInstance().Disconnect();
        return true;
    }
}



public class MiniGameResponseController : Singleton<MiniGameResponseController>
{
    public bool ResponseMiniGameStart(HostID remote, RmiContext rmiContext, int ticket, int money, int order, List<int> hit_list, int error_code)
    {
        // The mini-game timer is reset to its full time only when the local m_miniGameCount is
        // exactly 1 and the server reports zero tickets left.
        if (Singleton<ResouceDB>.Instance.m_miniGameCount == 1 && ticket == 0)
        {
            MiniGameTimer.GetInstance().ResetFullTime();
        }
        // Gold, order money and ticket count are refreshed before the error check, so a refused
        // start still updates them. ResponseMiniGameResult later relies on these stored values.
        Singleton<ResouceDB>.Instance.SetGold(money);
        Singleton<ResouceDB>.Instance.SetOrderMoney(order);
        Singleton<ResouceDB>.Instance.SetMiniGameTicket(ticket);

        if (error_code == 0)
        {
            PlayUI.m_playType = PlayUI.PLAY_TYPE.MINI;
            Singleton<AiTable>.Instance.SetEmptyChar();
            Singleton<PlayerData>.Instance.SetMiniGame( hit_list );
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
        }
        else
        {
            // The error text is filled in with the remaining time from MiniGameTimer.
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_MiniGameErr, MiniGameTimer.GetInstance().GetRemainTime()));
        }

        DBController.GetInstance().Disconnect();

        return true;
    }


    //미니게임에서 얻을 수 있는 골드,주문량 최대치는 있으나, 도중에 미니게임을 나가도 얻은만큼 차감되지 않아서 악용이 가능하기 때문에
    //입장시 서버에 얻은 만큼 저장해주고, 결과에서 뺀다.

    public bool ResponseMiniGameResult(HostID remote, RmiContext rmiContext, int ticket, int money, int order, int error_code)
    {
        // The earned amount is the server total minus the locally stored total. For example, a
        // stored m_gold of 1000 and a reply money of 1250 passes 250 to MiniGameGold. This works
        // only while ResouceDB still holds the values written by ResponseMiniGameStart or
        // ResponseMiniGameAD, because this handler does not overwrite them.
        Singleton<PlayerData>.Instance.MiniGameGold(money - Singleton<ResouceDB>.Instance.m_gold);
        Singleton<PlayerData>.Instance.MiniGameOrder(order - Singleton<ResouceDB>.Instance.m_orderMoney);
        // Only the ticket count is written back to ResouceDB here.
        Singleton<ResouceDB>.Instance.SetMiniGameTicket(ticket);

        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.MiniGame_Result, 0.5f);

        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseMiniGameAD(HostID remote, RmiContext rmiContext, int ticket, int money, int order, List<int> hit_list, int error_code)
    {
        Singleton<ResouceDB>.Instance.SetGold(money);
        Singleton<ResouceDB>.Instance.SetOrderMoney(order);
        Singleton<ResouceDB>.Instance.SetMiniGameTicket(ticket);

        // The ad flag is set for every error_code. Apart from that, and from skipping the timer
        // reset, this handler does the same as ResponseMiniGameStart.
        Singleton<ResouceDB>.Instance.SetMiniGameAdFlag(true);

        if (error_code == 0)
        {
            PlayUI.m_playType = PlayUI.PLAY_TYPE.MINI;
            Singleton<AiTable>.Instance.SetEmptyChar();
            Singleton<PlayerData>.Instance.SetMiniGame(hit_list);
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
        }
        else
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_MiniGameErr, MiniGameTimer.GetInstance().GetRemainTime()));
        }

        DBController.GetInstance().Disconnect();

        

        return true;
    }
}

//pvp
public class PVPResponseController : Singleton<PVPResponseController>
{
    /// <summary>
    /// Stores the opponent's guid and gun level together with our stats. It does not check
    /// error_code and does not disconnect.
    /// </summary>
    public bool ResponseBattlLobby(HostID remote, RmiContext rmiContext, string ut_guid, CRemoteStatData_S stat_data, int gun_level, int error_code)
    {
        Singleton<StatusMng>.Instance.SetValue(stat_data);
        Singleton<PvpData>.Instance.SetEnemyGuid(ut_guid);
        Singleton<PvpData>.Instance.SetEnemyGunLevel(gun_level);
        return true;
    }

    public bool ResponseBattleResult(HostID remote, RmiContext rmiContext,int win_sum, int lose_sum, int rank_point, string rank_title, int money, int win_consecutive, int action_point, bool bHotTime)
    {
        // The hot-time flag is stored on MainUI as a static value, and the PvP result and action
        // points are set before the result scene is requested.
        MainUI.bHotTime = bHotTime;
        Singleton<PvpData>.Instance.SetResult(win_consecutive,win_sum, lose_sum, rank_point, rank_title, money);
        Singleton<ResouceDB>.Instance.SetActionPoint(action_point);
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.PVP_ResultUI, 0.5f);
        return true;
    }

    public bool ResponseGunCheck(HostID remote, RmiContext rmiContext, int GunCheck, float fHitRate,float TimeCheck)
    {
        // GunCheck is the peer's action number, passed straight to the local enemy with the peer's
        // hit rate and time.
        EnemyMng.GetInstance().RunEnemyAction(GunCheck, fHitRate, TimeCheck);
        return true;
    }

    public bool ResponseBattleStart(HostID remote, RmiContext rmiContext, int Start, int ActionPoint)
    {
        // Only Start == 1 starts PvP and updates action points. Other values are ignored.
        if (Start == 1)
        {
            Singleton<PvpData>.Instance.StartPvP();
            Singleton<ResouceDB>.Instance.SetActionPoint(ActionPoint);
        }
        return true;
    }

    public bool ResponseLoadingStat(HostID remote, RmiContext rmiContext, string Name, int Win_local, int Lose_local, int Rank_point, string Rank, int character, int gun, int icon_id, string country,int gun_level, int char_level)
    {

        // SetEnemyData takes rank before gun and character, and rank point before wins and losses,
        // which is a different order from this method's parameters. The data is stored before
        // CoroutineVS starts.
        Singleton<PvpData>.Instance.SetEnemyData(Name, Rank, gun, character, Rank_point, Win_local, Lose_local, icon_id, country,gun_level, char_level);
        DBController.GetInstance().CoroutineVS();

        return true;
    }

    public bool ResponseGostRegisterStart(HostID remote, RmiContext rmiContext, int money,int gun_level, int char_level, int error_code)
    {
        Singleton<ResouceDB>.Instance.SetGold(money);
        Singleton<GunTable>.Instance.SetGunLevel(
            Singleton<PlayerData>.Instance.selectGun.m_gunID
            , gun_level
            );

        // 1000 shows the common error with a ReStart callback on GameMng, 0 starts ghost making,
        // and 100 opens the gold-shortfall message. Gold and gun level were already applied for
        // every code.
        if (error_code == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
        else if (error_code == 0)
        {
            // The ghost-making mode, the empty opponent and the VsUI switch are set up in
            // StartMakeGhost.
            Singleton<DBControllerRefer>.Instance.StartMakeGhost();
        }
        else if (error_code == 100)
        {
            ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
        }
        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseGostRegister(HostID remote, RmiContext rmiContext, int register_check)
    {
        // register_check is not read. The result scene always loads.
        GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.GhostMake_ResultUI, 0.5f);
        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseGostBattle(HostID remote, RmiContext rmiContext, string ugt_guid, string name, int win_sum, float time1, float time2, float time3, float time4, float time5, float time6, int gun, int character, int rank_point, string rank, int action_point, int icon_id, CRemoteStatData_S stat_data, string country, int gun_level, int char_level,int error_code)
    {
        print("[m_client] icon_id : " + icon_id);
        // Error 200 switches PvpData to bot play, but the rest of the handler still runs and loads
        // the returned opponent.
        if (error_code == 200)
        {
            Singleton<PvpData>.Instance.BotPlay(true);
        }

        print("[m_client] time6 : " + time6);

        Singleton<StatusMng>.Instance.SetValue(stat_data);
        Singleton<PvpData>.Instance.SetEnemyGuid(ugt_guid);
        // Losses are passed as 0 because this reply carries no loss count.
        Singleton<PvpData>.Instance.SetEnemyData(name, rank, gun, character, rank_point, win_sum, 0, icon_id, country, gun_level, char_level);
        Singleton<PvpData>.Instance.SetPvP(PlayUI.PLAY_TYPE.GHOST);
        // The six times are the opponent ghost's recorded times, which correspond to the six sent
        // by SendGhostMakeResult.
        Singleton<GhostData>.Instance.SetEnemyGhostTime(time1, time2, time3, time4, time5, time6);
        // CoroutineVS starts only after every opponent field above is stored. The action points
        // and Disconnect follow it.
        DBController.GetInstance().CoroutineVS();
        Singleton<ResouceDB>.Instance.SetActionPoint(action_point);

        DBController.GetInstance().Disconnect();

        return true;
    }

    public bool ResponseTimAttackStart(HostID remote, RmiContext rmiContext, int action_point, CRemoteStatData_S stat_data, int gun_level, int error_code)
    {

        // Stats, action points and gun level are applied for every error_code, before the mode
        // check.
        Singleton<StatusMng>.Instance.SetValue(stat_data);
        Singleton<ResouceDB>.Instance.SetActionPoint(action_point);
        Singleton<GunTable>.Instance.SetGunLevel(
            Singleton<PlayerData>.Instance.selectGun.m_gunID
            , gun_level
            );

        if (error_code == 0)
        {
            PlayUI.m_playType = PlayUI.PLAY_TYPE.TIMEATTACK;
            Singleton<AiTable>.Instance.SetEmptyChar();
            Singleton<TimeAttack>.Instance.Init();
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
        }
        // This is a separate if rather than an else-if, but code 0 matches neither 1000 nor 101,
        // so a success never reaches these branches.
        if (error_code == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
        else if (error_code == 101)
        {
            // Error 101 opens the bullet-shortfall message.
            ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
        }
        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseTimAttackResult(HostID remote, RmiContext rmiContext, int error_code)
    {
        // 1000 shows the common error with ReStart, and 0 opens the time-attack result scene.
        // Other codes only disconnect.
        if (error_code == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
        else if (error_code == 0)
        {
            GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.TimeAttack_Result, 0.5f);
        }
        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseRevengeSend(HostID remote, RmiContext rmiContext, int accept_check, int error_code)
    {

        // accept_check 0 means the other player declined. Any other value is treated as accepted.
        // No Disconnect here.
        if (accept_check == 0)
        {
            RevengeUI.SetAnotherState(RevengeUI.AnotherState.Cancle);
        }
        else
        {
            RevengeUI.SetAnotherState(RevengeUI.AnotherState.Ok);
        }
        return true;
    }

    public bool ResponsePanelCheck(HostID remote, RmiContext rmiContext, int error_code)
    {
        Debug.Log("패널티 먹음");
        // The connection is closed before GoMainScene starts a new BASE_DATA query.
        DBController.GetInstance().Disconnect();
        Singleton<DBControllerRefer>.Instance.GoMainScene();
        return true;
    }

}
