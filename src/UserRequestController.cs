/*
 * MonoBehaviour front-ends that start DBController requests, grouped into campaign, follow,
 * mini-game, PvP and general user actions. Each class finds its single scene instance lazily with
 * FindObjectOfType and caches it in a static field. If no active instance exists, GetInstance logs
 * an error and returns null. Most methods wrap the DBController call in StartCoroutine on this
 * component, so the coroutine stops if the component's GameObject is disabled or destroyed. A few
 * methods call DBController directly, for example FollowBattleReady, p2pRequestBattle,
 * p2pRequestLoading, RevengeSend and RevengeUsePoint.
 */
using UnityEngine;
using Nettention.Proud;

public class CamPaignRequestController : MonoBehaviour {

    private static CamPaignRequestController instance;

    public static CamPaignRequestController GetInstance()
    {
        // Unity's bool test on an Object is false both for null and for a destroyed component, so
        // a destroyed cached instance triggers a fresh scene search.
        if (!instance)
        {
            instance = FindObjectOfType(typeof(CamPaignRequestController)) as CamPaignRequestController;

            if (!instance)
            {
                Debug.LogError("There needs to be one active CamPaignRequestController script on a CamPaignRequestController in your scene.");
            }
        }
        return instance;
    }

    public void CamPaignStart(int chapter)
    {
        // The coroutine is created by DBController but runs on this component.
        StartCoroutine(DBController.GetInstance().CamPaignStart(chapter));
    }

    //캠페인
    public void CamPaignResult(int chapter, int chapter_level, int victory)
    {
        StartCoroutine(DBController.GetInstance().CamPaignResult(chapter, chapter_level, victory));
    }
}


public class FollowRequestController : MonoBehaviour
{

    private static FollowRequestController instance;

    public static FollowRequestController GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(FollowRequestController)) as FollowRequestController;

            if (!instance)
            {
                Debug.LogError("There needs to be one active FollowRequestController script on a FollowRequestController in your scene.");
            }
        }
        return instance;
    }

    public void FollowSend(string followName, bool check)
    {
        // check is passed through unchanged with the name.
        StartCoroutine(DBController.GetInstance().FollowSend(followName, check));
    }
    public void Follow()
    {
        StartCoroutine(DBController.GetInstance().Follow());
    }

    public void FollowDelete(string follow_guid)
    {
        StartCoroutine(DBController.GetInstance().FollowDelete(follow_guid));
    }

    public void FollowBattleLobby(string ut_guid)
    {
        StartCoroutine(DBController.GetInstance().FollowBattleLobby(ut_guid));
    }
    public void FollowBattleReady()
    {
        // A plain call with a ready value of 1, not a coroutine.
        DBController.GetInstance().FollowBattleReady(1);
    }
    public void FollowBattleResult(string ut_guid, int victory)
    {
        // A plain call, not a coroutine; victory is forwarded as given.
        DBController.GetInstance().FollowBattleResult(ut_guid, victory);
    }

}

public class MiniGameRequestController : MonoBehaviour {
   
    private static MiniGameRequestController instance;

    public static MiniGameRequestController GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(MiniGameRequestController)) as MiniGameRequestController;

            if (!instance)
            {
                Debug.LogError("There needs to be one active CamPaignRequestController script on a CamPaignRequestController in your scene.");
            }
        }
        return instance;
    }

    public void MiniGameStart()
    {
        StartCoroutine(DBController.GetInstance().MiniGameStart());
    }

    public void MiniGameResult(int hit_num)
    {
        StartCoroutine(DBController.GetInstance().MiniGameResult(hit_num));
    }


    //광고보기

    public void MiniGameAD()
    {
        StartCoroutine(DBController.GetInstance().MiniGameAD());
    }
}

public class PVPRequestController : MonoBehaviour {

    private static PVPRequestController instance;

    public static PVPRequestController GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(PVPRequestController)) as PVPRequestController;

            if (!instance)
            {
                Debug.LogError("There needs to be one active PVPRequestController script on a PVPRequestController in your scene.");
            }
        }
        return instance;
    }

    public void p2pRequestBattle(int GunCheck, float fHitRate, float TimeCheck)
    {
        // The action number, hit rate and time are sent immediately without a coroutine.
        // DBControllerRefer.SendBattleAction filters out -1 before this point.
        DBController.GetInstance().p2pBattle(GunCheck, fHitRate, TimeCheck);
    }

    public void p2pRequestBattleResult(int win, int ghost, float rank_time, int old_victory, bool revenge)
    {
        print("[m_client] rank_time = " + rank_time);
        // old_victory and revenge come from DBControllerRefer.RequestBattleResult, which derives
        // them from the previous match result.
        StartCoroutine(DBController.GetInstance().RequestBattleResult(win, ghost, rank_time, old_victory, revenge));
    }

    public void p2pRequestLoading(int LoadingCheck)
    {
        // DBControllerRefer.BattleReady calls this with 1.
        DBController.GetInstance().p2pLoading(LoadingCheck);
    }

    public void GostRequestRegisterStart(int again_check)
    {
        StartCoroutine(DBController.GetInstance().GostRegisterStart(again_check));
    }

    public void GostRequestRegister(float Time1, float Time2, float Time3, float Time4, float Time5, float Time6)
    {
        StartCoroutine(DBController.GetInstance().GostRegister(Time1, Time2, Time3, Time4, Time5, Time6));
    }

    public void GostRequestbattle()
    {
        StartCoroutine(DBController.GetInstance().GostBattle());
    }

    public void TimeAttackStart()
    {
        print("TimeAttackStart");
        StartCoroutine(DBController.GetInstance().TimeAttackStart());
    }

    public void TimeAttackResult(float Time1, float Time2, float Time3, float Time4)
    {
        StartCoroutine(DBController.GetInstance().TimeAttackResult(Time1, Time2, Time3, Time4));
    }

    public void RevengeSend(bool accept_check)
    {
        // The bool becomes 1 or 0 for the request. On the receiving side, ResponseRevengeSend
        // treats 0 as a decline.
        if (accept_check)
        {
            DBController.GetInstance().RevengeSend(1);
        }
        else
        {
            DBController.GetInstance().RevengeSend(0);
        }
    }

    public void BotBattle()
    {
        StartCoroutine(DBController.GetInstance().BotBattle());
    }

    public void RevengeUsePoint()
    {
        DBController.GetInstance().RevengeUsePoint();
    }

    public void PanelCheck()
    {
        // On the versus screen, UpdateFlag is told to stop VsUI before the check is sent.
        if (GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.VsUI)
        {
            Singleton<UpdateFlag>.Instance.StopVsUI(true);
        }

        // When already connected, the check is sent at once. Otherwise PanelCheckWithConnet runs
        // as a coroutine, through Co_PanelCheck.
        if (DBController.GetInstance().IsConnected)
        {
            DBController.GetInstance().PanelCheck();
        }
        else
        {
            Co_PanelCheck();
        }
        
    }

    public void Co_PanelCheck()
    {
        StartCoroutine(DBController.GetInstance().PanelCheckWithConnet());
    }
}

//guns


public class UserRequestController : MonoBehaviour {

    /// <summary>
    /// The enum values are sent as ints to DBController.Equip. ResponseEquip parses the returned
    /// int back to this enum, so the numbers must match in both directions.
    /// </summary>
    public enum REQ_TYPE
    {
        Gun = 0,
        Char = 1,
        Icon = 2
    }

    private static UserRequestController instance;

    public static UserRequestController GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(UserRequestController)) as UserRequestController;

            if (!instance)
            {
                Debug.LogError("There needs to be one active UserRequestController script on a UserRequestController in your scene.");
            }
        }
        return instance;
    }

    public void Equip(UserRequestController.REQ_TYPE type, int item_id)
    {
        // All three cases make the same call. The switch only filters out values outside the three
        // named members, and for those nothing is sent.
        switch (type)
        {
            case REQ_TYPE.Gun:
                StartCoroutine(DBController.GetInstance().Equip((int)type, item_id));
                break;
            case REQ_TYPE.Char:
                StartCoroutine(DBController.GetInstance().Equip((int)type, item_id));
                break;
            case REQ_TYPE.Icon:
                StartCoroutine(DBController.GetInstance().Equip((int)type, item_id));
                break;
        }
    }


    //선물함
    public void GiftList()
    {
        StartCoroutine(DBController.GetInstance().GiftList());
    }

    //선물받기

    public void GiftSend(int gift_id, int message_id)
    {
        StartCoroutine(DBController.GetInstance().GiftSend(gift_id, message_id));
    }

    //business

    //퀘스트 보상

    public void QuestSend(int quest_id)
    {
        StartCoroutine(DBController.GetInstance().QuestSend(quest_id));
    }
    //스탯

    public void StatSend(int reload_speed, int aim_speed, int aim_size, int parts_speed)
    {
        StartCoroutine(DBController.GetInstance().StatSend(reload_speed, aim_speed, aim_size, parts_speed));
    }

    //스탯 리셋

    public void StatReset()
    {
        StartCoroutine(DBController.GetInstance().StatReset());
    }

    //전체 샵 거래
    
    public void ShopSend( int shop_id)
    {
        StartCoroutine(DBController.GetInstance().ShopSend(shop_id));
    }

    // AD보상
    public void ADSend()
    {
        StartCoroutine(DBController.GetInstance().ADSend());
    }

    //기록
    public void RankList(int toggle)
    {
        StartCoroutine(DBController.GetInstance().RankList(toggle));
    }

    //google 인앱 결제
    public void InappBillingVerify(string purchase_data, string product_id, string signiture)
    {
        // The purchase type comes from GameMng's m_purchaseType as a string. The last argument is
        // the negation of IsFreeApp.
        StartCoroutine(DBController.GetInstance().InappBillingVerify(GameMng.GetInstance().m_purchaseType.ToString(), purchase_data, product_id, signiture, !Singleton<Util>.Instance.IsFreeApp()));
    }

    //쿠폰 전송
    public void CouponSend(string coupon_id)
    {
        StartCoroutine(DBController.GetInstance().CouponSend(coupon_id));
    }

    //리뷰

    public void ReviewCheck()
    {
        StartCoroutine(DBController.GetInstance().ReviewCheck());
    }

    //크로스 쇼크

    public void CrossShockReward(int count)
    {
        StartCoroutine(DBController.GetInstance().CrossShockReward(count));
    }

    //네이버 인앱 결제

    public void NaverInappBillingVerify(string purchase_data, string product_id, string signiture)
    {
        // Same shape as InappBillingVerify, but without the free-app flag.
        StartCoroutine(DBController.GetInstance().NaverInappBillingVerify(GameMng.GetInstance().m_purchaseType.ToString(), purchase_data, product_id, signiture));
    }

    //네이버 국가 변경
    public void CountryChange(string country)
    {
        StartCoroutine(DBController.GetInstance().CountryChange(country));
    }

    //티스토어

    public void TstoreInappBillingVerify(string txid, string product_id, string signdata)
    {
        // txid and signdata are passed through unchanged with the purchase type.
        StartCoroutine(DBController.GetInstance().TstoreInappBillingVerify(GameMng.GetInstance().m_purchaseType.ToString(), txid, product_id, signdata));
    }

    //오퍼월

    public void OfferWallReward(int count)
    {
        // Forwards the count to DBController.OfferWallkReward.
        StartCoroutine(DBController.GetInstance().OfferWallkReward(count));
    }

    public void LoginCheck(string ver)
    {
        // The reply is ResponseLoginCheck, which stores the game server address before
        // LoginProcess runs.
        StartCoroutine(DBController.GetInstance().LoginCheck(ver));
    }

    public void PvPOffCheck()
    {
        // ResponseSeasonOffCheck handles the reply and starts the PvP mode chosen in PVPUI when
        // the season is open.
        StartCoroutine(DBController.GetInstance().PvPOffCheck());
    }

    //내 총 계열 강화

    public void GunLevelUpdate(int gun_id, int gun_upgrade)
    {
        // gun_upgrade is passed as given. ResponseGunLevel re-enables GunUpgradeUI clicks on every
        // reply.
        StartCoroutine(DBController.GetInstance().GunLevelUpdate(gun_id, gun_upgrade));
    }

    public void CharacterLevelUpdate(int char_id, int char_upgrade)
    {
        StartCoroutine(DBController.GetInstance().CharacterLevelUpdate(char_id, char_upgrade));
    }

    //iron source
    public void AdMoneySend()
    {
        StartCoroutine(DBController.GetInstance().AdMoneySend());
    }

    public void WeekRewardSend()
    {
        StartCoroutine(DBController.GetInstance().WeekRewardSend());
    }

    public void IosInappBillingVerify(string receipt, string product_id)
    {
        // Sends the receipt and product id with the purchase type, without the free-app flag.
        StartCoroutine(DBController.GetInstance().IosInappBillingVerify(GameMng.GetInstance().m_purchaseType.ToString(), receipt, product_id));
    }

    //주문샵 랜덤 갱신

    public void OrderShopUpdate()
    {
        StartCoroutine(DBController.GetInstance().OrderShopUpdate());
    }


}
