/*
 * Builds and sends the server-to-client messages of the SyncNetworkS2C protocol through a ProudNet
 * RmiProxy. Each message kind has two overloads that differ only in their targets: one takes a
 * single HostID and wraps it in a one-element array, and the other takes a HostID array as given.
 * Both create a new Message, copy the core's simple-packet setting onto it, and write the numeric
 * RmiID. They then write the arguments in parameter order, using Marshaler for scalars and strings
 * and Custom_Marshaler for lists, dictionaries and CRemote record types. Finally they return the
 * inherited RmiSend's result. The IDs run from 4001 to 4052 in declaration order.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;


namespace SyncNetworkS2C
{
	/// <summary>
	/// Keeps no state between calls. Each send method builds its own Message and reads only
	/// base.core, so the methods share nothing except the core's packet-mode flag and the inherited
	/// RmiSend. No method checks its arguments before writing them. The bool every method returns
	/// is RmiSend's result, passed back unchanged.
	/// </summary>
	class Proxy :  RmiProxy
	{
		/// <summary>
		/// Names passed to RmiSend next to each RmiID. Each constant's text is exactly the name of
		/// its method, spellings included, such as Resigter, Robby, Gost and CamPaign. Renaming a
		/// method therefore leaves the string sent with its message unchanged unless the constant
		/// is edited too.
		/// </summary>
		private const string RmiName_ResponseLocalUser = "ResponseLocalUser";
		private const string RmiName_ResponseUserLogin = "ResponseUserLogin";
		private const string RmiName_ResponseUserData = "ResponseUserData";
		private const string RmiName_ResponseResigterUserData = "ResponseResigterUserData";
		private const string RmiName_ResponseBattleStart = "ResponseBattleStart";
		private const string RmiName_ResponseBattleRobby = "ResponseBattleRobby";
		private const string RmiName_ResponseGostRegisterStart = "ResponseGostRegisterStart";
		private const string RmiName_ResponseBattleGostRegister = "ResponseBattleGostRegister";
		private const string RmiName_ResponseGostBattle = "ResponseGostBattle";
		private const string RmiName_ResponseBattleResult = "ResponseBattleResult";
		private const string RmiName_ResponseTimeAttackStart = "ResponseTimeAttackStart";
		private const string RmiName_ResponseTimeAttackResult = "ResponseTimeAttackResult";
		private const string RmiName_ResponseCamPaignStart = "ResponseCamPaignStart";
		private const string RmiName_ResponseCamPaignResult = "ResponseCamPaignResult";
		private const string RmiName_ResponseHomeGift = "ResponseHomeGift";
		private const string RmiName_ResponseEquip = "ResponseEquip";
		private const string RmiName_ResponseGiftList = "ResponseGiftList";
		private const string RmiName_ResponseGiftSend = "ResponseGiftSend";
		private const string RmiName_ResponseQuestSend = "ResponseQuestSend";
		private const string RmiName_ResponseStatSend = "ResponseStatSend";
		private const string RmiName_ResponseShopSend = "ResponseShopSend";
		private const string RmiName_ResponseRevengeSend = "ResponseRevengeSend";
		private const string RmiName_ResponseFollowSend = "ResponseFollowSend";
		private const string RmiName_ResponseFollowDelete = "ResponseFollowDelete";
		private const string RmiName_ResponseFollow = "ResponseFollow";
		private const string RmiName_ResponseFollowBattleLobby = "ResponseFollowBattleLobby";
		private const string RmiName_ResponseFollowBattleReady = "ResponseFollowBattleReady";
		private const string RmiName_ResponseFollowBattleResult = "ResponseFollowBattleResult";
		private const string RmiName_ResponseAdSend = "ResponseAdSend";
		private const string RmiName_ResponseRankList = "ResponseRankList";
		private const string RmiName_ResponseStatReset = "ResponseStatReset";
		private const string RmiName_ResponseInappBillingVerify = "ResponseInappBillingVerify";
		private const string RmiName_ResponseCouponSend = "ResponseCouponSend";
		private const string RmiName_ResponseGoogleReviewCheck = "ResponseGoogleReviewCheck";
		private const string RmiName_ResponseCrossShockReward = "ResponseCrossShockReward";
		private const string RmiName_ResponseNaverInappBillingVerify = "ResponseNaverInappBillingVerify";
		private const string RmiName_ResponseTstoreInappBillingVerify = "ResponseTstoreInappBillingVerify";
		private const string RmiName_ResponseCountryChange = "ResponseCountryChange";
		private const string RmiName_ResponseOfferWallReward = "ResponseOfferWallReward";
		private const string RmiName_ResponseLoginCheck = "ResponseLoginCheck";
		private const string RmiName_ResponseSeasonOffCheck = "ResponseSeasonOffCheck";
		private const string RmiName_ResponsePanelCheck = "ResponsePanelCheck";
		private const string RmiName_ResponseGunLevel = "ResponseGunLevel";
		private const string RmiName_ResponseAdMoneySend = "ResponseAdMoneySend";
		private const string RmiName_ResponseIosInappBillingVerify = "ResponseIosInappBillingVerify";
		private const string RmiName_ResponseWeekRewardSend = "ResponseWeekRewardSend";
		private const string RmiName_ResponseOrderShopList = "ResponseOrderShopList";
		private const string RmiName_ResponseMiniGameStart = "ResponseMiniGameStart";
		private const string RmiName_ResponseMiniGameResult = "ResponseMiniGameResult";
		private const string RmiName_ResponseOrderTime = "ResponseOrderTime";
		private const string RmiName_ResponseMiniGameAD = "ResponseMiniGameAD";
		private const string RmiName_ResponseCharacterLevel = "ResponseCharacterLevel";

		/// <summary>
		/// Alias for the name of message 4001, the first and lowest ID this proxy writes.
		/// </summary>
		const string RmiName_First = RmiName_ResponseLocalUser;

		// Call (by proxy, means "send message") Functions
		public bool ResponseLocalUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string Name, int GunCheck, int GameId, int error_id)
		{
			// Writes message 4001 with Name as a string, then GunCheck, GameId and error_id as
			// ints. For example, ResponseLocalUser(host, ctx, "A", 1, 2, 0) produces the ID 4001,
			// followed by "A", 1, 2 and 0, and sends it to the single-element array [host].
			Message __msg=new Message();
			// The packet mode is copied from the core before any field is written, so the whole
			// message is laid out in the mode the core currently reports.
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4001;
			// The RmiID goes first. The fields that follow carry no tags of their own, so whatever
			// reads this message has to take them in exactly this order and with these types.
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Name);
			Marshaler.Write(__msg, GunCheck);
			Marshaler.Write(__msg, GameId);
			Marshaler.Write(__msg, error_id);
			// RmiSend takes an array of targets, so the one host is wrapped in a new one-element
			// array. Apart from this, the body matches the multicast overload below.
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			// Returns RmiSend's result unchanged. This method adds no checks on remote or on the
			// field values.
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseLocalUser,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4001. The message is built once, and the caller's remotes array goes
		/// to RmiSend as given, so every host listed in it is addressed with the same message.
		/// </summary>
		public bool ResponseLocalUser(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string Name, int GunCheck, int GameId, int error_id)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4001;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Name);
			Marshaler.Write(__msg, GunCheck);
			Marshaler.Write(__msg, GameId);
			Marshaler.Write(__msg, error_id);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseLocalUser,__rmiID);
		}

		/// <summary>
		/// Sends message 4002 to one host with the fields check, error_id, Ver, notice_list,
		/// ios_check and Guid, in that order. notice_list is the only field written through
		/// Custom_Marshaler, so its encoding depends on that helper rather than on Marshaler.
		/// </summary>
		public bool ResponseUserLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int check, int error_id, string Ver, Dictionary<int,CRemoteNoticeData_S> notice_list, bool ios_check, string Guid)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4002;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, check);
			Marshaler.Write(__msg, error_id);
			Marshaler.Write(__msg, Ver);
			// notice_list is a dictionary keyed by int with CRemoteNoticeData_S values. How its
			// entries, or an empty dictionary, are encoded is decided inside Custom_Marshaler.
			Custom_Marshaler.Write(__msg, notice_list);
			Marshaler.Write(__msg, ios_check);
			Marshaler.Write(__msg, Guid);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseUserLogin,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4002 with the same six fields in the same order. Editing the field
		/// list of only one overload would give hosts reached through the other overload a
		/// different layout under the same ID.
		/// </summary>
		public bool ResponseUserLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int check, int error_id, string Ver, Dictionary<int,CRemoteNoticeData_S> notice_list, bool ios_check, string Guid)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4002;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, check);
			Marshaler.Write(__msg, error_id);
			Marshaler.Write(__msg, Ver);
			Custom_Marshaler.Write(__msg, notice_list);
			Marshaler.Write(__msg, ios_check);
			Marshaler.Write(__msg, Guid);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseUserLogin,__rmiID);
		}

		/// <summary>
		/// Sends message 4003 with sixteen fields after the ID. Custom_Marshaler writes user, the
		/// three chapter lists, character_list, icon_list, quest_list, gun_list and shop_order.
		/// Marshaler writes the int and bool values between them, so the output of both helpers
		/// forms one continuous sequence in parameter order.
		/// </summary>
		public bool ResponseUserData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserData_S> user, int error_id, List<int> chapter, List<int> chapter_level, List<int> chapter_rank, Dictionary<int,CRemoteCharacterData_S> character_list, List<int> icon_list, List<int> quest_list, int google_check, int rank_reward_time, Dictionary<int,CRemoteGunData_S> gun_list, int c_reward, int c_current, Dictionary<int,CRemoteOrderShopData_S> shop_order, int shop_time, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4003;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, user);
			Marshaler.Write(__msg, error_id);
			// chapter, chapter_level and chapter_rank are written as three separate lists one
			// after another, and nothing here checks that their lengths match.
			Custom_Marshaler.Write(__msg, chapter);
			Custom_Marshaler.Write(__msg, chapter_level);
			Custom_Marshaler.Write(__msg, chapter_rank);
			Custom_Marshaler.Write(__msg, character_list);
			Custom_Marshaler.Write(__msg, icon_list);
			Custom_Marshaler.Write(__msg, quest_list);
			// google_check and rank_reward_time are plain ints placed between quest_list and
			// gun_list. Moving them would change where every later collection starts for the
			// reader.
			Marshaler.Write(__msg, google_check);
			Marshaler.Write(__msg, rank_reward_time);
			Custom_Marshaler.Write(__msg, gun_list);
			Marshaler.Write(__msg, c_reward);
			Marshaler.Write(__msg, c_current);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, shop_time);
			// bHotTime is the final value of 4003. Adding a field after it changes the layout for
			// every reader of this ID.
			Marshaler.Write(__msg, bHotTime);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseUserData,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4003. It writes the same sixteen fields in the same order and hands
		/// the whole remotes array to RmiSend.
		/// </summary>
		public bool ResponseUserData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserData_S> user, int error_id, List<int> chapter, List<int> chapter_level, List<int> chapter_rank, Dictionary<int,CRemoteCharacterData_S> character_list, List<int> icon_list, List<int> quest_list, int google_check, int rank_reward_time, Dictionary<int,CRemoteGunData_S> gun_list, int c_reward, int c_current, Dictionary<int,CRemoteOrderShopData_S> shop_order, int shop_time, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4003;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, user);
			Marshaler.Write(__msg, error_id);
			Custom_Marshaler.Write(__msg, chapter);
			Custom_Marshaler.Write(__msg, chapter_level);
			Custom_Marshaler.Write(__msg, chapter_rank);
			Custom_Marshaler.Write(__msg, character_list);
			Custom_Marshaler.Write(__msg, icon_list);
			Custom_Marshaler.Write(__msg, quest_list);
			Marshaler.Write(__msg, google_check);
			Marshaler.Write(__msg, rank_reward_time);
			Custom_Marshaler.Write(__msg, gun_list);
			Marshaler.Write(__msg, c_reward);
			Marshaler.Write(__msg, c_current);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, shop_time);
			Marshaler.Write(__msg, bHotTime);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseUserData,__rmiID);
		}

		/// <summary>
		/// Sends message 4004. Its parameters and write order are identical to those of 4003, and
		/// only the RmiID and the name constant differ, so a receiver can tell the two apart only
		/// by the ID written first.
		/// </summary>
		public bool ResponseResigterUserData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserData_S> user, int error_id, List<int> chapter, List<int> chapter_level, List<int> chapter_rank, Dictionary<int,CRemoteCharacterData_S> character_list, List<int> icon_list, List<int> quest_list, int google_check, int rank_reward_time, Dictionary<int,CRemoteGunData_S> gun_list, int c_reward, int c_current, Dictionary<int,CRemoteOrderShopData_S> shop_order, int shop_time, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			// Writing 4003 here instead would make this message indistinguishable on the wire from
			// ResponseUserData, because the bodies are byte-for-byte alike in structure.
			RmiID __rmiID=(RmiID)4004;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, user);
			Marshaler.Write(__msg, error_id);
			Custom_Marshaler.Write(__msg, chapter);
			Custom_Marshaler.Write(__msg, chapter_level);
			Custom_Marshaler.Write(__msg, chapter_rank);
			Custom_Marshaler.Write(__msg, character_list);
			Custom_Marshaler.Write(__msg, icon_list);
			Custom_Marshaler.Write(__msg, quest_list);
			Marshaler.Write(__msg, google_check);
			Marshaler.Write(__msg, rank_reward_time);
			Custom_Marshaler.Write(__msg, gun_list);
			Marshaler.Write(__msg, c_reward);
			Marshaler.Write(__msg, c_current);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, shop_time);
			Marshaler.Write(__msg, bHotTime);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseResigterUserData,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4004, with the same sixteen-field layout that it shares with 4003.
		/// </summary>
		public bool ResponseResigterUserData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserData_S> user, int error_id, List<int> chapter, List<int> chapter_level, List<int> chapter_rank, Dictionary<int,CRemoteCharacterData_S> character_list, List<int> icon_list, List<int> quest_list, int google_check, int rank_reward_time, Dictionary<int,CRemoteGunData_S> gun_list, int c_reward, int c_current, Dictionary<int,CRemoteOrderShopData_S> shop_order, int shop_time, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4004;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, user);
			Marshaler.Write(__msg, error_id);
			Custom_Marshaler.Write(__msg, chapter);
			Custom_Marshaler.Write(__msg, chapter_level);
			Custom_Marshaler.Write(__msg, chapter_rank);
			Custom_Marshaler.Write(__msg, character_list);
			Custom_Marshaler.Write(__msg, icon_list);
			Custom_Marshaler.Write(__msg, quest_list);
			Marshaler.Write(__msg, google_check);
			Marshaler.Write(__msg, rank_reward_time);
			Custom_Marshaler.Write(__msg, gun_list);
			Marshaler.Write(__msg, c_reward);
			Marshaler.Write(__msg, c_current);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, shop_time);
			Marshaler.Write(__msg, bHotTime);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseResigterUserData,__rmiID);
		}

		/// <summary>
		/// Sends message 4005 with two ints. For example, Start 1 and point 50 produce ID 4005,
		/// then 1, then 50, addressed to [remote]. Message 4027 uses the same two-int layout under
		/// its own ID.
		/// </summary>
		public bool ResponseBattleStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int Start, int point)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4005;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Start);
			Marshaler.Write(__msg, point);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseBattleStart,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4005, sending Start and point to every host in remotes.
		/// </summary>
		public bool ResponseBattleStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int Start, int point)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4005;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Start);
			Marshaler.Write(__msg, point);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseBattleStart,__rmiID);
		}

		/// <summary>
		/// Sends message 4006 with the ut_guid string, one CRemoteStatData_S record through
		/// Custom_Marshaler, and then gun_level and error_code. Messages 4011, 4013 and 4026 end
		/// with the same record, gun_level and error_code sequence.
		/// </summary>
		public bool ResponseBattleRobby(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string ut_guid, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4006;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ut_guid);
			// A single record, not a collection, goes through Custom_Marshaler here, so its field
			// order is set by that helper and not by this method.
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseBattleRobby,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4006, with the same four fields in the same order.
		/// </summary>
		public bool ResponseBattleRobby(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string ut_guid, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4006;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ut_guid);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseBattleRobby,__rmiID);
		}

		/// <summary>
		/// Sends message 4007 with four ints in the order money, gun_level, char_level and
		/// error_code. It has no strings, collections or records.
		/// </summary>
		public bool ResponseGostRegisterStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int money, int gun_level, int char_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4007;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGostRegisterStart,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4007. Because all four fields are ints, reordering them would still
		/// decode but would deliver the values to the wrong fields.
		/// </summary>
		public bool ResponseGostRegisterStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int money, int gun_level, int char_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4007;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGostRegisterStart,__rmiID);
		}

		/// <summary>
		/// Sends message 4008, whose only field after the ID is register_check as an int.
		/// </summary>
		public bool ResponseBattleGostRegister(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int register_check)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4008;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, register_check);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseBattleGostRegister,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4008.
		/// </summary>
		public bool ResponseBattleGostRegister(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int register_check)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4008;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, register_check);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseBattleGostRegister,__rmiID);
		}

		/// <summary>
		/// Sends message 4009, the message with the most individual fields. It writes two strings
		/// (ugt_guid and name), win_sum, six floats, then gun, character, rank_point, the rank
		/// string, point_sum and item_id. After those come a CRemoteStatData_S record, the country
		/// string, and gun_level, char_level and error_code.
		/// </summary>
		public bool ResponseGostBattle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string ugt_guid, string name, int win_sum, float time1, float time2, float time3, float time4, float time5, float time6, int gun, int character, int rank_point, string rank, int point_sum, int item_id, CRemoteStatData_S StatData, string country, int gun_level, int char_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4009;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ugt_guid);
			Marshaler.Write(__msg, name);
			Marshaler.Write(__msg, win_sum);
			// The six time values are written one by one rather than as a list, so the layout
			// itself fixes their count at six. Swapping two of them would still decode, but the
			// values would arrive in the wrong slots.
			Marshaler.Write(__msg, time1);
			Marshaler.Write(__msg, time2);
			Marshaler.Write(__msg, time3);
			Marshaler.Write(__msg, time4);
			Marshaler.Write(__msg, time5);
			Marshaler.Write(__msg, time6);
			Marshaler.Write(__msg, gun);
			Marshaler.Write(__msg, character);
			Marshaler.Write(__msg, rank_point);
			// rank is a string written between two ints, rank_point and point_sum. It is a
			// different field from the int rank_point just before it.
			Marshaler.Write(__msg, rank);
			Marshaler.Write(__msg, point_sum);
			Marshaler.Write(__msg, item_id);
			// The stat record sits between item_id and country. It is the only value in 4009
			// written through Custom_Marshaler.
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, country);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGostBattle,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4009, with the same twenty fields in the same order.
		/// </summary>
		public bool ResponseGostBattle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string ugt_guid, string name, int win_sum, float time1, float time2, float time3, float time4, float time5, float time6, int gun, int character, int rank_point, string rank, int point_sum, int item_id, CRemoteStatData_S StatData, string country, int gun_level, int char_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4009;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ugt_guid);
			Marshaler.Write(__msg, name);
			Marshaler.Write(__msg, win_sum);
			Marshaler.Write(__msg, time1);
			Marshaler.Write(__msg, time2);
			Marshaler.Write(__msg, time3);
			Marshaler.Write(__msg, time4);
			Marshaler.Write(__msg, time5);
			Marshaler.Write(__msg, time6);
			Marshaler.Write(__msg, gun);
			Marshaler.Write(__msg, character);
			Marshaler.Write(__msg, rank_point);
			Marshaler.Write(__msg, rank);
			Marshaler.Write(__msg, point_sum);
			Marshaler.Write(__msg, item_id);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, country);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGostBattle,__rmiID);
		}

		/// <summary>
		/// Sends message 4010 with win_sum, lose_sum, rank_point, the rank_title string, money,
		/// win_consecutive and action_point, and ends with the bHotTime bool.
		/// </summary>
		public bool ResponseBattleResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int win_sum, int lose_sum, int rank_point, string rank_title, int money, int win_consecutive, int action_point, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4010;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, win_sum);
			Marshaler.Write(__msg, lose_sum);
			Marshaler.Write(__msg, rank_point);
			Marshaler.Write(__msg, rank_title);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, win_consecutive);
			Marshaler.Write(__msg, action_point);
			Marshaler.Write(__msg, bHotTime);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseBattleResult,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4010. Its only string, rank_title, sits fourth, between rank_point and
		/// money.
		/// </summary>
		public bool ResponseBattleResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int win_sum, int lose_sum, int rank_point, string rank_title, int money, int win_consecutive, int action_point, bool bHotTime)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4010;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, win_sum);
			Marshaler.Write(__msg, lose_sum);
			Marshaler.Write(__msg, rank_point);
			Marshaler.Write(__msg, rank_title);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, win_consecutive);
			Marshaler.Write(__msg, action_point);
			Marshaler.Write(__msg, bHotTime);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseBattleResult,__rmiID);
		}

		/// <summary>
		/// Sends message 4011 with action_point, a stat record, gun_level and error_code. Message
		/// 4013 is written with an identical layout under its own ID.
		/// </summary>
		public bool ResponseTimeAttackStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int action_point, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4011;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, action_point);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseTimeAttackStart,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4011.
		/// </summary>
		public bool ResponseTimeAttackStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int action_point, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4011;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, action_point);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseTimeAttackStart,__rmiID);
		}

		/// <summary>
		/// Sends message 4012, which carries error_code as its only field. Messages 4024, 4033,
		/// 4038, 4042 and 4044 share this one-int shape.
		/// </summary>
		public bool ResponseTimeAttackResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4012;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseTimeAttackResult,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4012.
		/// </summary>
		public bool ResponseTimeAttackResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4012;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseTimeAttackResult,__rmiID);
		}

		/// <summary>
		/// Sends message 4013. Apart from the RmiID and the name constant it is written exactly
		/// like 4011, so on arrival the ID is the only thing that separates the two.
		/// </summary>
		public bool ResponseCamPaignStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int action_point, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4013;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, action_point);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCamPaignStart,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4013.
		/// </summary>
		public bool ResponseCamPaignStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int action_point, CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4013;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, action_point);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCamPaignStart,__rmiID);
		}

		/// <summary>
		/// Sends message 4014 with gold and level as ints, campaign_rank as a float, and
		/// prob_index. These are followed by the PropData dictionary of CRemoteProbData_S written
		/// through Custom_Marshaler, and then error_code.
		/// </summary>
		public bool ResponseCamPaignResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int gold, int level, float campaign_rank, int prob_index, Dictionary<int,CRemoteProbData_S> PropData, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4014;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, gold);
			Marshaler.Write(__msg, level);
			// campaign_rank is the only float in 4014, and Marshaler writes it through its float
			// overload, chosen by the parameter's declared type.
			Marshaler.Write(__msg, campaign_rank);
			Marshaler.Write(__msg, prob_index);
			Custom_Marshaler.Write(__msg, PropData);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCamPaignResult,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4014, with the same six fields in the same order.
		/// </summary>
		public bool ResponseCamPaignResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int gold, int level, float campaign_rank, int prob_index, Dictionary<int,CRemoteProbData_S> PropData, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4014;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, gold);
			Marshaler.Write(__msg, level);
			Marshaler.Write(__msg, campaign_rank);
			Marshaler.Write(__msg, prob_index);
			Custom_Marshaler.Write(__msg, PropData);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCamPaignResult,__rmiID);
		}

		/// <summary>
		/// Sends message 4015 with gift_id and type, both ints. Unlike most messages here, it has
		/// no error code field.
		/// </summary>
		public bool ResponseHomeGift(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int gift_id, int type)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4015;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, gift_id);
			Marshaler.Write(__msg, type);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseHomeGift,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4015.
		/// </summary>
		public bool ResponseHomeGift(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int gift_id, int type)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4015;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, gift_id);
			Marshaler.Write(__msg, type);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseHomeGift,__rmiID);
		}

		/// <summary>
		/// Sends message 4016 with type, item_id and error_code, all ints.
		/// </summary>
		public bool ResponseEquip(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int type, int item_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4016;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, type);
			Marshaler.Write(__msg, item_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseEquip,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4016.
		/// </summary>
		public bool ResponseEquip(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int type, int item_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4016;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, type);
			Marshaler.Write(__msg, item_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseEquip,__rmiID);
		}

		/// <summary>
		/// Sends message 4017 with the gift_list dictionary of CRemoteGiftData_S first, followed by
		/// error_code.
		/// </summary>
		public bool ResponseGiftList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteGiftData_S> gift_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4017;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, gift_list);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGiftList,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4017. The dictionary is written before error_code here as well.
		/// </summary>
		public bool ResponseGiftList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteGiftData_S> gift_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4017;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, gift_list);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGiftList,__rmiID);
		}

		/// <summary>
		/// Sends message 4018 with message_id and error_code.
		/// </summary>
		public bool ResponseGiftSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int message_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4018;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, message_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGiftSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4018.
		/// </summary>
		public bool ResponseGiftSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int message_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4018;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, message_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGiftSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4019 with quest_id and error_code.
		/// </summary>
		public bool ResponseQuestSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int quest_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4019;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, quest_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseQuestSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4019.
		/// </summary>
		public bool ResponseQuestSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int quest_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4019;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, quest_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseQuestSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4020 with reload_speed, aim_speed, aim_size, parts_speed, stat_sum and
		/// error_code. Message 4031 starts with the same four stat ints but follows them with
		/// stat_point and cash instead of stat_sum.
		/// </summary>
		public bool ResponseStatSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int reload_speed, int aim_speed, int aim_size, int parts_speed, int stat_sum, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4020;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, reload_speed);
			Marshaler.Write(__msg, aim_speed);
			Marshaler.Write(__msg, aim_size);
			Marshaler.Write(__msg, parts_speed);
			Marshaler.Write(__msg, stat_sum);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseStatSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4020, with six ints in the same order.
		/// </summary>
		public bool ResponseStatSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int reload_speed, int aim_speed, int aim_size, int parts_speed, int stat_sum, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4020;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, reload_speed);
			Marshaler.Write(__msg, aim_speed);
			Marshaler.Write(__msg, aim_size);
			Marshaler.Write(__msg, parts_speed);
			Marshaler.Write(__msg, stat_sum);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseStatSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4021 with shop_id and error_code.
		/// </summary>
		public bool ResponseShopSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int shop_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4021;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, shop_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseShopSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4021.
		/// </summary>
		public bool ResponseShopSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int shop_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4021;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, shop_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseShopSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4022 with accept_check and error_code.
		/// </summary>
		public bool ResponseRevengeSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int accept_check, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4022;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, accept_check);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseRevengeSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4022.
		/// </summary>
		public bool ResponseRevengeSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int accept_check, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4022;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, accept_check);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseRevengeSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4023 with one CRemoteUserFollow_S record through Custom_Marshaler, the
		/// f_name string and error_code. Message 4025 sends a dictionary of the same record type
		/// instead of a single record.
		/// </summary>
		public bool ResponseFollowSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , CRemoteUserFollow_S follow, string f_name, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4023;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, follow);
			Marshaler.Write(__msg, f_name);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollowSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4023.
		/// </summary>
		public bool ResponseFollowSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , CRemoteUserFollow_S follow, string f_name, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4023;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, follow);
			Marshaler.Write(__msg, f_name);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollowSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4024, which carries only error_code.
		/// </summary>
		public bool ResponseFollowDelete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4024;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollowDelete,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4024.
		/// </summary>
		public bool ResponseFollowDelete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4024;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollowDelete,__rmiID);
		}

		/// <summary>
		/// Sends message 4025 with the follow dictionary, keyed by int and holding
		/// CRemoteUserFollow_S values, followed by error_code.
		/// </summary>
		public bool ResponseFollow(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserFollow_S> follow, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4025;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, follow);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollow,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4025.
		/// </summary>
		public bool ResponseFollow(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserFollow_S> follow, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4025;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, follow);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollow,__rmiID);
		}

		/// <summary>
		/// Sends message 4026 with a stat record, gun_level and error_code. This matches the tail
		/// of 4006 without its leading ut_guid string.
		/// </summary>
		public bool ResponseFollowBattleLobby(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4026;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollowBattleLobby,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4026.
		/// </summary>
		public bool ResponseFollowBattleLobby(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , CRemoteStatData_S StatData, int gun_level, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4026;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, StatData);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollowBattleLobby,__rmiID);
		}

		/// <summary>
		/// Sends message 4027, written exactly like 4005 with Start and point as ints. Only the ID
		/// and the name constant differ, so a receiver tells them apart by the first value read.
		/// </summary>
		public bool ResponseFollowBattleReady(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int Start, int point)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4027;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Start);
			Marshaler.Write(__msg, point);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollowBattleReady,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4027.
		/// </summary>
		public bool ResponseFollowBattleReady(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int Start, int point)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4027;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Start);
			Marshaler.Write(__msg, point);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollowBattleReady,__rmiID);
		}

		/// <summary>
		/// Sends message 4028 with win_sum, lose_sum and error_code. This is a shorter set than
		/// 4010, which also carries ranking, money and bHotTime.
		/// </summary>
		public bool ResponseFollowBattleResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int win_sum, int lose_sum, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4028;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, win_sum);
			Marshaler.Write(__msg, lose_sum);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseFollowBattleResult,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4028.
		/// </summary>
		public bool ResponseFollowBattleResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int win_sum, int lose_sum, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4028;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, win_sum);
			Marshaler.Write(__msg, lose_sum);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseFollowBattleResult,__rmiID);
		}

		/// <summary>
		/// Sends message 4029 with point and error_code.
		/// </summary>
		public bool ResponseAdSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int point, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4029;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, point);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseAdSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4029.
		/// </summary>
		public bool ResponseAdSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int point, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4029;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, point);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseAdSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4030 with the rank_list dictionary of CRemoteUserRanking_S first. It is
		/// followed by five ints in the order sum_rank, rank_time, toggle, user_old_number and
		/// error_code.
		/// </summary>
		public bool ResponseRankList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserRanking_S> rank_list, int sum_rank, int rank_time, int toggle, int user_old_number, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4030;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, rank_list);
			Marshaler.Write(__msg, sum_rank);
			Marshaler.Write(__msg, rank_time);
			Marshaler.Write(__msg, toggle);
			Marshaler.Write(__msg, user_old_number);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseRankList,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4030, with the dictionary first and the five ints after it.
		/// </summary>
		public bool ResponseRankList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Dictionary<int,CRemoteUserRanking_S> rank_list, int sum_rank, int rank_time, int toggle, int user_old_number, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4030;
			__msg.Write(__rmiID);
			Custom_Marshaler.Write(__msg, rank_list);
			Marshaler.Write(__msg, sum_rank);
			Marshaler.Write(__msg, rank_time);
			Marshaler.Write(__msg, toggle);
			Marshaler.Write(__msg, user_old_number);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseRankList,__rmiID);
		}

		/// <summary>
		/// Sends message 4031 with the four stat ints, then stat_point, cash and error_code, for
		/// seven ints in all.
		/// </summary>
		public bool ResponseStatReset(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int reload_speed, int aim_speed, int aim_size, int parts_speed, int stat_point, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4031;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, reload_speed);
			Marshaler.Write(__msg, aim_speed);
			Marshaler.Write(__msg, aim_size);
			Marshaler.Write(__msg, parts_speed);
			Marshaler.Write(__msg, stat_point);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseStatReset,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4031.
		/// </summary>
		public bool ResponseStatReset(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int reload_speed, int aim_speed, int aim_size, int parts_speed, int stat_point, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4031;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, reload_speed);
			Marshaler.Write(__msg, aim_speed);
			Marshaler.Write(__msg, aim_size);
			Marshaler.Write(__msg, parts_speed);
			Marshaler.Write(__msg, stat_point);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseStatReset,__rmiID);
		}

		/// <summary>
		/// Sends message 4032 with the product_id string, cash and error_code. Messages 4036, 4037
		/// and 4045 use this same three-field layout under their own IDs.
		/// </summary>
		public bool ResponseInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4032;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4032.
		/// </summary>
		public bool ResponseInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4032;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Sends message 4033, which carries only error_code.
		/// </summary>
		public bool ResponseCouponSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4033;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCouponSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4033.
		/// </summary>
		public bool ResponseCouponSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4033;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCouponSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4034 with cash and error_code.
		/// </summary>
		public bool ResponseGoogleReviewCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4034;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGoogleReviewCheck,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4034.
		/// </summary>
		public bool ResponseGoogleReviewCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4034;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGoogleReviewCheck,__rmiID);
		}

		/// <summary>
		/// Sends message 4035 with cash, plus_cash and error_code. Message 4039 is written with the
		/// identical layout.
		/// </summary>
		public bool ResponseCrossShockReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int cash, int plus_cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4035;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, plus_cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCrossShockReward,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4035.
		/// </summary>
		public bool ResponseCrossShockReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int cash, int plus_cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4035;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, plus_cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCrossShockReward,__rmiID);
		}

		/// <summary>
		/// Sends message 4036, laid out like 4032 with product_id, cash and error_code, and
		/// distinguished only by its ID and name.
		/// </summary>
		public bool ResponseNaverInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4036;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseNaverInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4036.
		/// </summary>
		public bool ResponseNaverInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4036;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseNaverInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Sends message 4037, again with the product_id, cash and error_code layout shared with
		/// 4032, 4036 and 4045.
		/// </summary>
		public bool ResponseTstoreInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4037;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseTstoreInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4037.
		/// </summary>
		public bool ResponseTstoreInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4037;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseTstoreInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Sends message 4038, which carries only error_code.
		/// </summary>
		public bool ResponseCountryChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4038;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCountryChange,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4038.
		/// </summary>
		public bool ResponseCountryChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4038;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCountryChange,__rmiID);
		}

		/// <summary>
		/// Sends message 4039 with cash, plus_cash and error_code, the same layout as 4035.
		/// </summary>
		public bool ResponseOfferWallReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int cash, int plus_cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4039;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, plus_cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseOfferWallReward,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4039.
		/// </summary>
		public bool ResponseOfferWallReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int cash, int plus_cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4039;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, plus_cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseOfferWallReward,__rmiID);
		}

		/// <summary>
		/// Sends message 4040 with Ver as a string, server_check as an int, server_ip as a string
		/// and server_port as an int. Strings and ints alternate here, so a reader that takes them
		/// in another order would misread every field after the first.
		/// </summary>
		public bool ResponseLoginCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string Ver, int server_check, string server_ip, int server_port)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4040;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Ver);
			Marshaler.Write(__msg, server_check);
			Marshaler.Write(__msg, server_ip);
			Marshaler.Write(__msg, server_port);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseLoginCheck,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4040.
		/// </summary>
		public bool ResponseLoginCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string Ver, int server_check, string server_ip, int server_port)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4040;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, Ver);
			Marshaler.Write(__msg, server_check);
			Marshaler.Write(__msg, server_ip);
			Marshaler.Write(__msg, server_port);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseLoginCheck,__rmiID);
		}

		/// <summary>
		/// Sends message 4041, whose only field is the off_check bool.
		/// </summary>
		public bool ResponseSeasonOffCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool off_check)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4041;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, off_check);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseSeasonOffCheck,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4041.
		/// </summary>
		public bool ResponseSeasonOffCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , bool off_check)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4041;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, off_check);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseSeasonOffCheck,__rmiID);
		}

		/// <summary>
		/// Sends message 4042, which carries only error_code.
		/// </summary>
		public bool ResponsePanelCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4042;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponsePanelCheck,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4042.
		/// </summary>
		public bool ResponsePanelCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4042;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponsePanelCheck,__rmiID);
		}

		/// <summary>
		/// Sends message 4043 with money, gun_level, gun_id and error_code. Message 4052 has the
		/// same four-int shape with char_level and char_id in the middle positions.
		/// </summary>
		public bool ResponseGunLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int money, int gun_level, int gun_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4043;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, gun_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseGunLevel,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4043.
		/// </summary>
		public bool ResponseGunLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int money, int gun_level, int gun_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4043;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, gun_level);
			Marshaler.Write(__msg, gun_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseGunLevel,__rmiID);
		}

		/// <summary>
		/// Sends message 4044, which carries only error_code.
		/// </summary>
		public bool ResponseAdMoneySend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4044;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseAdMoneySend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4044.
		/// </summary>
		public bool ResponseAdMoneySend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4044;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseAdMoneySend,__rmiID);
		}

		/// <summary>
		/// Sends message 4045 with product_id, cash and error_code, the fourth message to use this
		/// layout after 4032, 4036 and 4037.
		/// </summary>
		public bool ResponseIosInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4045;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseIosInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4045.
		/// </summary>
		public bool ResponseIosInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string product_id, int cash, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4045;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, product_id);
			Marshaler.Write(__msg, cash);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseIosInappBillingVerify,__rmiID);
		}

		/// <summary>
		/// Sends message 4046 with week_reward, week_current and error_code.
		/// </summary>
		public bool ResponseWeekRewardSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int week_reward, int week_current, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4046;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, week_reward);
			Marshaler.Write(__msg, week_current);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseWeekRewardSend,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4046.
		/// </summary>
		public bool ResponseWeekRewardSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int week_reward, int week_current, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4046;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, week_reward);
			Marshaler.Write(__msg, week_current);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseWeekRewardSend,__rmiID);
		}

		/// <summary>
		/// Sends message 4047 with shop_id, shop_time and error_code as three plain ints. It
		/// carries no shop_order dictionary, unlike 4003 and 4050.
		/// </summary>
		public bool ResponseOrderShopList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int shop_id, int shop_time, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4047;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, shop_id);
			Marshaler.Write(__msg, shop_time);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseOrderShopList,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4047.
		/// </summary>
		public bool ResponseOrderShopList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int shop_id, int shop_time, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4047;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, shop_id);
			Marshaler.Write(__msg, shop_time);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseOrderShopList,__rmiID);
		}

		/// <summary>
		/// Sends message 4048 with ticket, money and order as ints, then the hit_list of ints
		/// through Custom_Marshaler, then error_code. Message 4051 uses this exact layout.
		/// </summary>
		public bool ResponseMiniGameStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, List<int> hit_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4048;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			// hit_list is the only collection in 4048, and it sits between the three leading ints
			// and error_code. Its length is encoded by Custom_Marshaler, not by a separate field
			// here.
			Custom_Marshaler.Write(__msg, hit_list);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseMiniGameStart,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4048.
		/// </summary>
		public bool ResponseMiniGameStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, List<int> hit_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4048;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			Custom_Marshaler.Write(__msg, hit_list);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseMiniGameStart,__rmiID);
		}

		/// <summary>
		/// Sends message 4049 with ticket, money, order and error_code. It has the same leading
		/// three ints as 4048 but no hit_list.
		/// </summary>
		public bool ResponseMiniGameResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4049;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseMiniGameResult,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4049.
		/// </summary>
		public bool ResponseMiniGameResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4049;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseMiniGameResult,__rmiID);
		}

		/// <summary>
		/// Sends message 4050 with order_time, then the shop_order dictionary of
		/// CRemoteOrderShopData_S (the same type sent inside 4003 and 4004), then error_code.
		/// </summary>
		public bool ResponseOrderTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int order_time, Dictionary<int,CRemoteOrderShopData_S> shop_order, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4050;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, order_time);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseOrderTime,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4050.
		/// </summary>
		public bool ResponseOrderTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int order_time, Dictionary<int,CRemoteOrderShopData_S> shop_order, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4050;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, order_time);
			Custom_Marshaler.Write(__msg, shop_order);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseOrderTime,__rmiID);
		}

		/// <summary>
		/// Sends message 4051, written exactly like 4048 with ticket, money, order, hit_list and
		/// error_code. Only its ID and name separate it from that message.
		/// </summary>
		public bool ResponseMiniGameAD(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, List<int> hit_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4051;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			Custom_Marshaler.Write(__msg, hit_list);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseMiniGameAD,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4051.
		/// </summary>
		public bool ResponseMiniGameAD(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int ticket, int money, int order, List<int> hit_list, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4051;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ticket);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, order);
			Custom_Marshaler.Write(__msg, hit_list);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseMiniGameAD,__rmiID);
		}

		/// <summary>
		/// Sends message 4052 with money, char_level, char_id and error_code, the highest ID
		/// written by this proxy.
		/// </summary>
		public bool ResponseCharacterLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int money, int char_level, int char_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4052;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, char_id);
			Marshaler.Write(__msg, error_code);
			HostID[] __remotes=new HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes,rmiContext,__msg,RmiName_ResponseCharacterLevel,__rmiID);
		}

		/// <summary>
		/// Multicast form of 4052.
		/// </summary>
		public bool ResponseCharacterLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int money, int char_level, int char_id, int error_code)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)4052;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, money);
			Marshaler.Write(__msg, char_level);
			Marshaler.Write(__msg, char_id);
			Marshaler.Write(__msg, error_code);
			return RmiSend(remotes,rmiContext,__msg,RmiName_ResponseCharacterLevel,__rmiID);
		}

		/// <summary>
		/// Overrides the base member by returning the list kept in Common. Nothing in this class
		/// checks that the list matches the 4001 to 4052 IDs written by the methods above.
		/// </summary>
		public override RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}
