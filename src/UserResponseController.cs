/*
 * Handles server replies for login, user data, equipment, mail, quests, stats, shop, ads,
 * rankings, in-app purchases, coupons, country, attendance, and version and season checks. Each
 * handler copies reply data into shared singletons and static UI fields. Login runs in stages.
 * ResponseLoginCheck stores the game server address and calls Title.LoginProcess.
 * ResponseUserLogindb then registers, starts the tutorial or requests user data. Finally
 * ResponseResigterUserDatadb or ResponseUserDatadb loads every table through SetBaseData. Most
 * handlers end with DBController.Disconnect, and error 1000 commonly shows the common error with a
 * ReStart callback. Each billing handler stores the returned cash before consuming the product.
 */
using UnityEngine;
using Nettention.Proud;
using System.Collections.Generic;

#region Remote User Data
/// <summary>
/// Field holders for reply data. Prob entries feed the campaign roulette, order-shop entries fill
/// ShopUI.order_Gun, and gun and character entries fill the owned-item tables.
/// </summary>
public class CRemoteProbData_S
{
    public int prob_id;
    public int prob_value;
}
public class CRemoteOrderShopData_S
{
	public int shop_id;
    public int shop_value;
}

public class CRemoteGunData_S
{
    public int gun_id;
    public int gun_level;
}

public class CRemoteCharacterData_S
{
    public int char_id;
    public int char_level;
}
#endregion

public class UserResponseController : Singleton<UserResponseController>
{
	/// <summary>
	/// Copied from ios_check on each ResponseUserLogindb.
	/// </summary>
	public bool bVerifyMode = false;
	
	#region server response
	public bool ResponseUserLogindb (
		HostID remote,
		RmiContext rmiContext,
        int check,
        int error_id,
        string Ver,
        Dictionary<int, CRemoteNoticeData_S> notice_list,
        bool ios_check,
        string guid)
    {
        // The guid is handed to GooglePlayMng before any checks, so it is stored even when the
        // version check fails.
        GooglePlayMng.GetInstance().SetGuid(guid);
        Debug.Log("ResponseUserLogindb GUID = " + guid);

        // Notices are cleared and rebuilt from the reply on every login response.
        Singleton<NoticeData>.Instance.Clear();
        foreach (var p in notice_list)
        {
            Singleton<NoticeData>.Instance.AddNotice(p.Value.title, p.Value.decription, p.Value.date);
        }

        print("[m_client] ios_check" + ios_check);
        bVerifyMode = ios_check;

        // The version check comes first. A failed check shows the update box and skips every other
        // branch.
        if (Singleton<Util>.Instance.CheckVersion(Ver) == true)
        {
            if (error_id == 0)
            {
                // check 0 leads either to registration or to the tutorial. Any other value loads
                // existing data through User_Data.
                if(check == 0)
                {
                    if(Singleton<PlayData>.Instance.HaveNickName())
                    {
                        if(ios_check)
                        {
                            IosMng.GetInstance().SaveVender();
                        }
                        // The current connection is closed before dbconnect opens the
                        // USER_REGISTER query.
                        DBController.GetInstance().Disconnect();
                        DBController.GetInstance().dbconnect(DBController.QUERY_TYPE.USER_REGISTER);
                    }
                    else
                    {
                        Debug.Log("!!!!!!!!!!!!!!!!check else!!!!!!!!!!!!!!!!!!!!!!");
                        DBController.GetInstance().Disconnect();
						if (ios_check)
						{
							Title.GetInstance().StartTutorial();
						}
						else
						{
                            // Non-iOS builds need an authenticated Social user to start the
                            // tutorial. Otherwise GooglePlayMng.ReLogin is called instead.
                            if (Social.localUser.authenticated)
                            {
                               Title.GetInstance().StartTutorial();
                            }
                            else
                            {
                                GooglePlayMng.GetInstance().ReLogin();
                            }
						}
                    }
                }
                else
                {
                    // Passes the stored Google ID and the negation of IsFreeApp. This branch does
                    // not call Disconnect.
                    DBController.GetInstance().User_Data(GooglePlayMng.GetInstance().m_googleID, !Singleton<Util>.Instance.IsFreeApp());
                }
            }
            else if (error_id == 1000)
            {
                GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
            }   
        }
        else
        {
            GameMng.GetInstance().ShowUpdateMessageBox();
        }
        
		return true;
	}



    public bool ResponseResigterUserDatadb(
        HostID remote,
        RmiContext rmiContext,
        Dictionary<int, CRemoteUserData_S> user,
        int error_id,
        List<int> chapter,
        List<int> chapter_level,
        List<int> chapter_rank,
        Dictionary<int, CRemoteCharacterData_S> character_list,
        List<int> icon_list,
        List<int> quest_list,
        int review_check,
        int rank_reward_time,
        Dictionary<int, CRemoteGunData_S> gun_list,
        int c_reward,
        int c_current,
        Dictionary<int, CRemoteOrderShopData_S> order_gunshop,
        int shop_time,
        bool bHotTime)
    {
		MainUI.bHotTime = bHotTime;
		// The shop lists are reset and refilled before the error check, so they update even when
		// error_id is nonzero. order_Character is cleared but not refilled.
		ShopUI.order_Gun.Clear();
		ShopUI.order_Character.Clear();

		foreach(var p in order_gunshop)
		{
			ShopUI.order_Gun.Add(p.Value.shop_id);
		}

		// The counting time is paired with a realtime stamp, so elapsed time can be measured from
		// when this reply arrived.
		ShopUI.PremiumCountingTime = shop_time;
		ShopUI.PremiumUpdateTime = Time.realtimeSinceStartup;
        
        if (error_id == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
        else if (error_id == 0)
        {
			ResouceDB.rank_reward_time = rank_reward_time;
			ResouceDB.rank_reward_Recivetime = Time.realtimeSinceStartup;
            // The table setters sit inside the loop, so they run once per user entry. With an
            // empty user dictionary, no table is loaded.
            foreach (var p in user)
            {
                SetBaseData(p.Value);        
                Singleton<AiTable>.Instance.SetChapters(chapter, chapter_level, chapter_rank);
                Singleton<GunTable>.Instance.SetHaveGun(gun_list);
				Singleton<CharacterTable>.Instance.SetHaveChar(character_list);
				Singleton<ShopTable>.Instance.SetHaveIconList(icon_list);
                Singleton<AchieveTable>.Instance.SetAchieveValue(quest_list);
            }

            // Here StartReviewChk runs before bReviewReward is updated, which is the reverse of
            // the order in ResponseUserDatadb.
            GameMng.GetInstance().StartReviewChk();
            GameMng.bReviewReward = (review_check == 1)? true : false;

            // The registration path finishes the cartoon dialogue and marks the tutorial complete
            // instead of calling StartGame.
            CartoonUI.GetInstance().ShowLastDialogue();
            GameMng.bTutorialComplete = true;

            if(c_reward == 0)
            {
                // A c_reward of 0 means today's attendance reward has not been received; any other
                // value means it has.
                AttendanceCheckUI.bReciveToday = false;
            }
            else
            {
                AttendanceCheckUI.bReciveToday = true;
            }

            AttendanceCheckUI.nDayCount = c_current;
        }    
		else if(error_id == 3)
		{
            // error_id 3 is the duplicate-name case, which brings back the name input through
            // DBControllerRefer.DuplicateName.
            Singleton<DBControllerRefer>.Instance.DuplicateName();
		}

		// Disconnect runs after every branch.
		DBController.GetInstance().Disconnect();
		
		return true;
	}
	
	public bool ResponseUserDatadb(
        HostID remote,
        RmiContext rmiContext,
        Dictionary<int, CRemoteUserData_S> user,
        int error_id,
        List<int> chapter,
        List<int> chapter_level,
        List<int> chapter_rank,
        Dictionary<int, CRemoteCharacterData_S> character_list,
        List<int> icon_list,
        List<int> quest_list,    
        int review_check,
        int rank_reward_time,
        Dictionary<int, CRemoteGunData_S> gun_list,
		int c_reward,
        int c_current,
        Dictionary<int, CRemoteOrderShopData_S> order_gunshop,
		int shop_time,
		bool bHotTime)
	{
		// Same loading as ResponseResigterUserDatadb, but for an existing user. It ends in
		// StartGame instead of the tutorial finish.
		MainUI.bHotTime = bHotTime;
		ShopUI.order_Gun.Clear();
		ShopUI.order_Character.Clear();

		foreach (var p in order_gunshop)
        {
            ShopUI.order_Gun.Add(p.Value.shop_id);
        }

        ShopUI.PremiumCountingTime = shop_time;
        ShopUI.PremiumUpdateTime = Time.realtimeSinceStartup;
		
		
		
        if (error_id == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }
        else if (error_id == 0)
        {
			ResouceDB.rank_reward_time = rank_reward_time;
			ResouceDB.rank_reward_Recivetime = Time.realtimeSinceStartup;
            foreach (var p in user)
            {
                print("[m_client] minigame_ad : " + p.Value.minigame_ad);
                SetBaseData(p.Value);        
                Singleton<AiTable>.Instance.SetChapters(chapter, chapter_level, chapter_rank);
                Singleton<GunTable>.Instance.SetHaveGun(gun_list);
                Singleton<CharacterTable>.Instance.SetHaveChar(character_list);
                Singleton<ShopTable>.Instance.SetHaveIconList(icon_list);
                Singleton<AchieveTable>.Instance.SetAchieveValue(quest_list);
            }
            // bReviewReward is set before StartReviewChk here.
            GameMng.bReviewReward = (review_check == 1)? true : false;
            GameMng.GetInstance().StartReviewChk();
			// StartGame is called only after every table above has been loaded.
			GameMng.GetInstance().StartGame();

            
            if(c_reward == 0)
			{
				AttendanceCheckUI.bReciveToday = false;
			}
			else
			{
				AttendanceCheckUI.bReciveToday = true;
			}

			AttendanceCheckUI.nDayCount = c_current;
            
		}

		// Disconnect runs for every error_id, including 1000.
		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseEquip(
		HostID remote,
	    RmiContext rmiContext,
		int type,
		int item_id,
		int error_code)
	{
		if (error_code == 0)
		{
			// type is the int that UserRequestController.Equip sent. An unnamed number parses to
			// an undefined value and reaches default.
			UserRequestController.REQ_TYPE m_type  = (UserRequestController.REQ_TYPE)System.Enum.Parse(typeof(UserRequestController.REQ_TYPE), type.ToString());
			switch (m_type)
			{
			case UserRequestController.REQ_TYPE.Gun:
                Singleton<ResouceDB>.Instance.SetGun(item_id);
				Singleton<PlayerData>.Instance.SetGunData(item_id);
                Singleton<UpdateFlag>.Instance.GunSelectUpdate(true);
				// String 1075 is shown for all three item types.
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
				break;
			case UserRequestController.REQ_TYPE.Char:
                Singleton<ResouceDB>.Instance.SetChar(item_id);
				Singleton<PlayerData>.Instance.SetCharData(item_id);
                Singleton<UpdateFlag>.Instance.CharSelectUpdate(true);
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
				break;
			case UserRequestController.REQ_TYPE.Icon:
                Singleton<ResouceDB>.Instance.SetIcon(item_id);
                Singleton<UpdateFlag>.Instance.IconSelectUpdata(true);
		        GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
				break;
			default:
				break;
			}
			// Disconnect runs only on success.
			DBController.GetInstance().Disconnect();
		}
		else
		{
        
		}
		return true;
	}

	public bool ResponseGiftList(
		HostID remote,
	    RmiContext rmiContext,
		Dictionary<int, CRemoteGiftData_S> gift_list,
		int error_code)
	{
        if (error_code == 0)
        {
            Singleton<MailTable>.Instance.SetReceveList(gift_list);
        }
        else if (error_code == 1000)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
        }

		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseGiftSend(
		HostID remote,
	    RmiContext rmiContext,
		int message_id,
		int error_code)
	{
		// Codes 204 and 205 are handled like success, so the message is still marked as received.
		if(error_code == 0 || error_code == 204 || error_code == 205)
		{
			Singleton<MailTable>.Instance.ReceveItem(message_id);
		}
		else
		{
			// Any other code shows string 1036 and leaves the mail list unchanged.
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1036));
		}
		
		DBController.GetInstance().Disconnect();
		return true;
	}
	
	public bool ResponseQuestSend(
		HostID remote,
	    RmiContext rmiContext,
	    int quest_id,
	    int error_code)
	{
        if (error_code == 0)
        {
			// The quest is marked in AchieveTable, then the mail alarm is raised through
			// SetMailAlram.
			Singleton<AchieveTable>.Instance.SetGetFlagSet(quest_id);
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1037));
            SetMailAlram();
        }
        
        DBController.GetInstance().Disconnect();
		return true;
	}

    public bool ResponseStatSend(
        HostID remote,
        RmiContext rmiContext,
        int reload_speed,
        int aim_speed,
        int aim_size,
        int parts_speed,
        int stat_sum,
        int error_code)
    {
        if (error_code == 0)
        {
            // stat_sum goes into the same remaining-point slot that ResponseStatReset fills with
            // stat_point.
            Singleton<StatusMng>.Instance.SetValue(reload_speed, aim_speed, aim_size, parts_speed, stat_sum);
            Singleton<UpdateFlag>.Instance.StatusUpdate(true);
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
        }

        DBController.GetInstance().Disconnect();
        return true;
    }

    public bool ResponseStatReset(
        HostID remote,
        RmiContext rmiContext,
        int reload_speed,
        int aim_speed,
        int aim_size,
        int parts_speed,
        int stat_point,
        int gold,
        int error_code)
    {
        if (error_code == 0)
        {
            // The reset's gold cost arrives as the new gold total rather than as a difference.
            Singleton<ResouceDB>.Instance.SetGold(gold);
            Singleton<StatusMng>.Instance.SetValue(reload_speed, aim_speed, aim_size, parts_speed, stat_point);
            Singleton<UpdateFlag>.Instance.StatusUpdate(true);
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
        }
        else if (error_code == 102)
        {
            ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
        }

        DBController.GetInstance().Disconnect();
        return true;
    }

	public bool ResponseShopSend(
		HostID remote,
	    RmiContext rmiContext,
	    int shop_id,
	    int error_code)
	{
		// Only 0 updates ShopTable. Codes 100, 102, 204, 205 and 206 only log, 105 and 207 show
		// messages, and anything else is silent.
		if (error_code == 0)
		{
			Singleton<ShopTable>.Instance.Buy(shop_id);
		}
		else if(error_code == 100)
		{
			Debug.LogErrorFormat("Gold not enough. Shop_ID = {0}" , shop_id);
		}
		else if(error_code == 102)
		{
			Debug.LogErrorFormat("Cash not enough. Shop_ID = {0}" , shop_id);
		}
		else if(error_code == 204)
		{
			Debug.LogErrorFormat("Already have Gun. Shop_ID = {0}" , shop_id);
		}
		else if(error_code == 205)
		{
			Debug.LogErrorFormat("Already have Char. Shop_ID = {0}" , shop_id);
		}
		else if(error_code == 206)
		{
			Debug.LogErrorFormat("Already have Icon. Shop_ID = {0}" , shop_id);
		}
		else if(error_code == 105)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1134));
		}
		else if(error_code == 207)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1084));
		}
		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseAdSend(
		HostID remote,
	    RmiContext rmiContext,
	    int point,
	    int error_code)
	{
		// The message is shown and the action points are set regardless of error_code.
		GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1046));
		Singleton<ResouceDB>.Instance.SetActionPoint(point);

        // On the campaign, time-attack and follow result scenes, the ResultActionPoint flag is
        // raised for the new point value.
        if(GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Result_Campaign
		   || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.TimeAttack_Result
		   || GameMng.GetInstance().GetSceneType() == GameMng.SCENE_TYPE.Follow_ResultUI)
        {
            Singleton<UpdateFlag>.Instance.ResultActionPoint(true);
        }

		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseRankList(
        HostID remote,
        RmiContext rmiContext,
        Dictionary<int, CRemoteUserRanking_S> rank_list,
        int sum_rank,
        int rank_time,
        int toggle,
        int u_number,
        int error_code)
	{
		if (error_code == 1000)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
		}
		else if (error_code == 0)
		{
			// Keys 0 to Count-1 are read, and i + 1 is passed as the position. Skipped rows
			// therefore leave gaps in the numbering. Example: if key 1 has zero rank_point and
			// toggle is 0, only positions 1 and 3 are set.
			for(int i = 0 ; i < rank_list.Count; i++)
			{
				// && binds tighter than ||. So toggle 0 skips rows with zero rank_point, toggle 2
				// skips rows with zero season wins, and toggle 1 never skips.
				if(toggle == 0 && rank_list[i].rank_point == 0 || toggle == 2 && rank_list[i].season_win_cct == 0)
                    continue;

                print("[m_client] gun_id = " + rank_list[i].gun_id);

				if(toggle == 0)
					RankingUI.GetInstance().SetPVP_Ranking(i + 1, rank_list[i].name, rank_list[i].rank, rank_list[i].rank_point, rank_list[i].pvp_count, rank_list[i].old_rank, rank_list[i].country, rank_list[i].gun_id, rank_list[i].gun_level);
				else if(toggle == 1)
					RankingUI.GetInstance().SetTIMEATTACK_Ranking(i + 1, rank_list[i].name, rank_list[i].time_attack, rank_list[i].pvp_count, rank_list[i].ta_old_rank, rank_list[i].country, rank_list[i].gun_id, rank_list[i].gun_level);
				else if(toggle == 2)
                    RankingUI.GetInstance().SetWINS_Ranking(i + 1, rank_list[i].name, rank_list[i].season_win_cct, rank_list[i].pvp_count, rank_list[i].ta_old_rank, rank_list[i].country, rank_list[i].gun_id, rank_list[i].gun_level);
			}

            // The toggle selects which list gets its refresh timer, list view and my-rank data.
            // nGradeCount comes from m_pvpCount in all three cases.
            if(toggle == 0)
            {
                RankingUI.m_PVP_UpdateCountingTime = rank_time;
                RankingUI.m_PVP_UpdateTime = Time.realtimeSinceStartup;
                RankingUI.GetInstance().PVP_ListView.Init();

                RankingUI.m_MyPVP_DATA.nNo = sum_rank;
                RankingUI.m_MyPVP_DATA.nGradeCount = Singleton<ResouceDB>.Instance.m_pvpCount;
                RankingUI.m_MyPVP_DATA.nOldNo = u_number;

                RankingUI.GetInstance().PVP_MyRank(sum_rank, Singleton<ResouceDB>.Instance.m_pvpCount, u_number);
            }
            else if(toggle == 1)
            {
                RankingUI.m_TIMEATTACK_UpdateCountingTime = rank_time;
                RankingUI.m_TIMEATTACK_UpdateTime = Time.realtimeSinceStartup;
                RankingUI.GetInstance().TIMEATTACK_ListView.Init();

                RankingUI.m_MyTIME_DATA.nNo = sum_rank;
                RankingUI.m_MyTIME_DATA.nGradeCount = Singleton<ResouceDB>.Instance.m_pvpCount;
                RankingUI.m_MyTIME_DATA.nOldNo = u_number;

                RankingUI.GetInstance().TIMEATTACK_MyRank(sum_rank, Singleton<ResouceDB>.Instance.m_pvpCount, u_number);
            }
            else if(toggle == 2)
            {
                RankingUI.m_WINS_UpdateCountingTime = rank_time;
                RankingUI.m_WINS_UpdateTime = Time.realtimeSinceStartup;
                RankingUI.GetInstance().WINS_ListView.Init();

                RankingUI.m_MyWINS_DATA.nNo = sum_rank;
                RankingUI.m_MyWINS_DATA.nGradeCount = Singleton<ResouceDB>.Instance.m_pvpCount;
                RankingUI.m_MyWINS_DATA.nOldNo = u_number;

                RankingUI.GetInstance().WINS_MyRank(sum_rank, Singleton<ResouceDB>.Instance.m_pvpCount, u_number);
            }
		}

		
		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseInappBillingVerify(
		HostID remote,
	    RmiContext rmiContext,
        string product_id,
        int cash,
		int error_code)
	{
        // Cash is set even on error. The product is consumed only for 0 and 4.
        Singleton<ResouceDB>.Instance.SetCash(cash);
        if(error_code == 0 || error_code == 4)
        {
            Singleton<Purchase>.Instance.Consume( product_id );
        }
		
		DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseCouponSend(
		HostID remote,
		RmiContext rmiContext,
		int error_code)
	{
		// 0, 700, 701 and 702 each map to their own string. Other codes show nothing.
		if(error_code == 0)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1078));
		}
		else if(error_code == 700)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1079));
		}
		else if(error_code == 701)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1081));
		}
		else if(error_code == 702)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1080));
		}
		
        DBController.GetInstance().Disconnect();
		return true;
	}
	
	public bool ResponseGoogleReviewCheck(
		HostID remote,
		RmiContext rmiContext,
        int cash,
        int error_code)
	{
		// On success the review reward flag is set, and a crystal reward box shows Review_reward
		// from ConstData rather than the reply's cash.
		if( error_code == 0)
		{
            SetMailAlram();
            GameMng.bReviewReward = true;
            GameMng.GetInstance().StartReviewChk();
            GameMng.GetInstance().ShowMessageBoxResourceOK(Singleton<StringMng>.Instance.Get(1101), MessageBoxResource.TYPE.CRYSTAL, Singleton<ConstData>.Instance.Review_reward);
            
		}
		else if(error_code == 6)
		{
		    
		}
		DBController.GetInstance().Disconnect();
		return true;
	}
	
    public bool ResponseCrossShockReward(
        HostID remote,
        RmiContext rmiContext,
        int cash,
        int plus_cash,
        int error_code)
    {
        return true;
    }
    
	public bool ResponseNaverInappBillingVerify(
		HostID remote,
	    RmiContext rmiContext,
	    string product_id,
	    int cash,
	    int error_code)
	{
		Singleton<ResouceDB>.Instance.SetCash(cash);
		if(error_code == 0 || error_code == 4)
		{
			Singleton<Purchase>.Instance.Consume( product_id );
		}
		
		DBController.GetInstance().Disconnect();
		return true;
	}  
	
	public bool ResponseCountryChange(
		HostID remote,
		RmiContext rmiContext,
		int error_code)
	{
		if ( error_code == 0)
		{
			// The country code comes from the flag currently selected in FlagItem, not from the
			// reply.
			Singleton<PlayData>.Instance.NationalCode(Singleton<CountryTable>.Instance.GetCountryCode(FlagItem.SelectItem));
            // UpdateCountryFlag is sent only if an object is registered on GameMng.
            if(GameMng.UpdateCountryFlagGO!=null) {
                GameMng.UpdateCountryFlagGO.SendMessage("UpdateCountryFlag");
            }
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1075));
        }
        DBController.GetInstance().Disconnect();
		return true;
	}

	public bool ResponseTstoreInappBillingVerify(
		HostID remote,
	    RmiContext rmiContext,
	    string product_id,
	    int cash,
	    int error_code)
	{
		// Same rule as the other billing replies: cash always, consume on 0 or 4.
		Singleton<ResouceDB>.Instance.SetCash(cash);
		if(error_code == 0 || error_code == 4)
		{
			Singleton<Purchase>.Instance.Consume( product_id );
		}

		DBController.GetInstance().Disconnect();
		return true;
	}  
	
	/// <summary>
	/// cash is the new total; plus_cash is the amount added, credited once by OfferWallMng.AddCrystal
	/// when its message box closes.
	/// </summary>
	public bool ResponseOfferWallReward(
		HostID remote,
	    RmiContext rmiContext,
	    int cash,
	    int plus_cash,
	    int error_code)
	{
		if ( error_code == 0)
		{
			// Only plus_cash is forwarded. The cash total is not written here.
			OfferWallMng.GetInstance().GetRewardServer(plus_cash);
		}
		DBController.GetInstance().Disconnect();
		return true;
	}  
	
	public bool ResponseLoginCheck(
		HostID remote,
		RmiContext rmiContext,
		string Ver,
		int server_check,
	    string server_ip,
	    int server_port)
	{
		// Disconnects first. The next connection uses the address stored below.
		DBController.GetInstance().Disconnect();
        print("[m_client] server_check : " + server_check);

		if(server_check == 0)
        {
            // The dev server type forces port 33335 and ignores server_port. The IP is always
            // taken from the reply.
            if(GameMng.GetInstance().serverType == DBController.ServerType.DevSever)
            {
                DBController.gameServerPort = 33335;
            }
            else
            {
                // The unchecked cast keeps the low 16 bits, so 70000 would become 4464.
                DBController.gameServerPort = (ushort)server_port;
            }
            DBController.gameServerIP = server_ip;
            Title.GetInstance().LoginProcess();
        }
        else
        {
			// A nonzero server_check resets the login-check flag and shows the common error with a
			// GameExit callback.
			DBController.GetInstance().ResetLoginCheckFlag();
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "GameExit");
        }

		return true;
	}

    public bool ResponseSeasonOffCheck(
        HostID remote,
        RmiContext rmiContext,
        bool off_check)
    {
        DBController.GetInstance().Disconnect();
        // true shows string 1112. Otherwise the mode chosen in PVPUI.start_PVP_TYPE starts, and
        // other types do nothing.
        if (off_check)
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1112));
        }
        else
        {
            if (PVPUI.start_PVP_TYPE == PVPUI.PVP_TYPE.RANKING_MATCH)
            {
                Singleton<DBControllerRefer>.Instance.GoBattleLobby();
            }
            else if(PVPUI.start_PVP_TYPE == PVPUI.PVP_TYPE.TIME_ATTACK)
            {
                PVPRequestController.GetInstance().TimeAttackStart();
            }
        }

        return true;
    }

	public bool ResponseGunLevel(
		HostID remote,
		RmiContext rmiContext,
        int money,
		int gun_level,
		int gun_id,
		int error_code)
	{
        DBController.GetInstance().Disconnect();
		// The upgrade button is re-enabled before branching, so it unlocks on every reply.
		GunUpgradeUI.bClickEnable = true;
		if (error_code == 1000)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
		}
		else if( error_code == 0)
		{
            Singleton<ResouceDB>.Instance.SetGold(money);
            // Gold arrives as the new total. AllUpdateGunLevel is given both the gun id and its
            // returned level.
            Singleton<GunTable>.Instance.AllUpdateGunLevel(gun_id, gun_level);
            MainUI.GetInstance().ShowUpgradeEffectUI(gun_id, gun_level, true);

            // Gun Change UI refresh
            if(GunChangeUI.g_GunChangeUI)
            	GunChangeUI.g_GunChangeUI.GunLevelRefresh();

            GunUpgradeUI.Instance.RefreshData(gun_id);
            
            HomeUI.REFRESH = true;
		}
        else if (error_code == 100)
        {
            ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
        }
        else if (error_code == 104)
        {
            
        }

        return true;
	}
	
	public bool ResponseCharacterLevel(
		HostID remote,
		RmiContext rmiContext,
		int money,
		int char_level,
		int char_id,
		int error_code)
	{
		
		DBController.GetInstance().Disconnect();
		// Same as ResponseGunLevel, but for characters.
		CharUpgradeUI.bClickEnable = true;
		if (error_code == 1000)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Common_Err_Code), GameMng.GetInstance().gameObject, "ReStart");
		}
		else if( error_code == 0)
		{
            Singleton<ResouceDB>.Instance.SetGold(money);
            Singleton<CharacterTable>.Instance.AllUpdateCharLevel(char_id, char_level);
			MainUI.GetInstance().ShowUpgradeEffectUI(char_id, char_level, false);

			if(CharChangeUI.g_CharChangeUI)
				CharChangeUI.g_CharChangeUI.UpdateItem();

			CharUpgradeUI.Instance.RefreshData(char_id);
			HomeUI.REFRESH = true;
		}
        else if (error_code == 100)
        {
           ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
        }
        else if (error_code == 104)
        {
            
        }

		return true;
	}
	
	public bool ResponseAdMoneySend(
		HostID remote,
		RmiContext rmiContext,
		int error_code)
	{
		if (error_code == 0)
		{
            // On success a gold message is shown through UnityAds and the mail alarm is raised.
            UnityAds.GetInstance().ShowMessgeGetGold();
            SetMailAlram();
        }
		DBController.GetInstance().Disconnect();
		
		
		return true;
	}
    
    private void SetMailAlram()
    {
        // The mail flag is always set. HomeUI updates only when its instance exists.
        Singleton<ResouceDB>.Instance.EnableMailFlag(true);
        if(HomeUI.Instance)
        {
            HomeUI.Instance.AbleGoldAds();
            HomeUI.Instance.SetAlram();
        }
    }
    
	public bool ResponseWeekRewardSend(
		HostID remote,
	    RmiContext rmiContext,
        int week_reward,
        int week_current,
	    int error_code)
	{
		if(error_code == 0)
		{
			// week_reward 0 means today's reward has not been received; any other value means it
			// has.
			if(week_reward == 0)
			{
				AttendanceCheckUI.bReciveToday = false;
			}
			else
			{
				AttendanceCheckUI.bReciveToday = true;
			}
			
			AttendanceCheckUI.nDayCount = week_current;
			
			// UpdateData is sent only when the attendance UI is open.
			if(AttendanceCheckUI.AttendanceUI != null)
			{
				AttendanceCheckUI.AttendanceUI.SendMessage("UpdateData");
			}

            SetMailAlram();

			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1117));
		}
		
		DBController.GetInstance().Disconnect();
		return true;
	}
	
	public bool ResponseIosInappBillingVerify(
		HostID remote,
	    RmiContext rmiContext,
	    string product_id,
	    int cash,
	    int error_code)
	{
		// Same rule as the other billing replies: cash always, consume on 0 or 4.
		Singleton<ResouceDB>.Instance.SetCash(cash);
		if(error_code == 0 || error_code == 4)
		{
			Singleton<Purchase>.Instance.Consume( product_id );
		}

		DBController.GetInstance().Disconnect();
		return true;
	}
	
	public bool ResponseOrderTime(
		HostID remote,
	    RmiContext rmiContext,
	    int order_time,
		Dictionary<int, CRemoteOrderShopData_S> shop_order,
	    int error_code)
	{
		if (error_code == 0)
		{

			// The premium shop list and timer are rebuilt only on success.
			ShopUI.order_Gun.Clear();
			ShopUI.order_Character.Clear();

			foreach(var p in shop_order)
            {
                ShopUI.order_Gun.Add(p.Value.shop_id);
            }

            ShopUI.PremiumCountingTime = order_time;
            ShopUI.PremiumUpdateTime = Time.realtimeSinceStartup;

            // DontRequireReceiver avoids an error when g_ShopUI has no RefreshPremium method, but
            // g_ShopUI itself must not be null.
            ShopUI.g_ShopUI.SendMessage("RefreshPremium", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}

		DBController.GetInstance().Disconnect();
		return true;
	}
	
	#endregion
	
    private void SetBaseData(CRemoteUserData_S data)
    {
        // Copies one user record into ResouceDB, then into the ghost timer, ghost data,
        // time-attack bests and StatusMng.
        Singleton<ResouceDB>.Instance.SetBaseData(data.m_Guid,data.m_UserId,data.m_Level,data.m_Rank,data.m_RankPoint,data.m_Money  ,data.m_Cash ,data.order_money , data.m_PointCur , data.m_PointMax ,  data.m_PointTime , data.m_WinLocal , data.m_LoseLocal , data.m_character , data.m_gun, data.m_pvp_best_time ,data.m_win_consecutive, data.m_icon, data.total_match , data.m_rank_point_acm , data.m_gost_make_sum ,  data.m_WinRank ,  data.m_time_attack_acm ,  data.gift_check ,  data.gost_point  , data.m_rank_acm , data.season_win_cct  , data.m_country, data.ticket , data.ticket_time, data.minigame_ad);
        GhostTimer.GetInstance().SetTime(data.m_gost_time);
        Singleton<GhostData>.Instance.SetMadeGhostTime(data.m_gost_guntime);
        Singleton<TimeAttack>.Instance.BestTotalTime(data.m_TimeAttack_time);
        // The four time-attack stage bests are passed in stage order.
        Singleton<TimeAttack>.Instance.BestRecordTime(data.m_TimeAttack_first_time , data.m_TimeAttack_second_time , data.m_TimeAttack_Third_time , data.m_TimeAttack_fourth_time);
        // m_stat_sum is passed as _remainPoint, the same slot ResponseStatReset fills with
        // stat_point.
        Singleton<StatusMng>.Instance.SetValue(_reloadSpeed: data.m_reroad_speed, _aimSpeed:data.m_aim_speed, _aimSize:data.m_aim_size, _partSpeed:data.m_parts_speed, _remainPoint: data.m_stat_sum);
    }
}
