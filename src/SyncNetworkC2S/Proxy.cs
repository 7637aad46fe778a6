/*
 * Client-to-server send proxy for a ProudNet RMI protocol. Each public method turns one remote
 * call into a Nettention.Proud.Message, passes it to the inherited RmiSend, and returns that
 * call's bool. A message body starts with the call's numeric RmiID (3001 through 3057, one per
 * call), followed by the arguments in parameter order, so whatever decodes it has to read the
 * fields back in that exact order. Each call has two overloads: one takes a single HostID and one
 * takes a HostID array, and both use the same ID, name constant and body layout. The proxy keeps
 * no state of its own; the packet mode and the sending itself come from the RmiProxy base.
 */
using System;

namespace SyncNetworkC2S
{
	/// <summary>
	/// RmiProxy supplies the core field, RmiSend and the GetRmiIDList hook overridden at the
	/// bottom. A new call here means a new name constant and two overloads under a fresh ID. The
	/// IDs this proxy reports to its base come from Common.RmiIDList.
	/// </summary>
	internal class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// These names are handed to RmiSend together with each call's ID. They travel only as a
		/// RmiSend argument, while the message body carries the numeric RmiID alone. The constants
		/// pair in declaration order with IDs 3001 upward; for example, the tenth,
		/// RequestBattleResult, goes with 3010.
		/// </summary>
		private const string RmiName_RequestLocalUser = "RequestLocalUser";
		private const string RmiName_RequestHostUer = "RequestHostUer";
		private const string RmiName_RequestUserData = "RequestUserData";
		private const string RmiName_RequestUserLogin = "RequestUserLogin";
		private const string RmiName_RequestUserRegister = "RequestUserRegister";
		private const string RmiName_RequestBattleLobby = "RequestBattleLobby";
		private const string RmiName_RequestBattleReady = "RequestBattleReady";
		private const string RmiName_RequestCashShop = "RequestCashShop";
		private const string RmiName_RequestDestoryP2PGroup = "RequestDestoryP2PGroup";
		private const string RmiName_RequestBattleResult = "RequestBattleResult";
		private const string RmiName_RequestGostRegisterStart = "RequestGostRegisterStart";
		private const string RmiName_RequestGostRegister = "RequestGostRegister";
		private const string RmiName_RequestGostBattle = "RequestGostBattle";
		private const string RmiName_RequestTimeAttackStart = "RequestTimeAttackStart";
		private const string RmiName_RequestTimeAttackResult = "RequestTimeAttackResult";
		private const string RmiName_RequestCamPaignStart = "RequestCamPaignStart";
		private const string RmiName_RequestCamPaignResult = "RequestCamPaignResult";
		private const string RmiName_RequestHomeGift = "RequestHomeGift";
		private const string RmiName_ReqeustEquip = "ReqeustEquip";
		private const string RmiName_ReqeustGiftList = "ReqeustGiftList";
		private const string RmiName_ReqeustGiftSend = "ReqeustGiftSend";
		private const string RmiName_RequestQuestSend = "RequestQuestSend";
		private const string RmiName_RequestStatSend = "RequestStatSend";
		private const string RmiName_RequestShopSend = "RequestShopSend";
		private const string RmiName_RequestRevengeSend = "RequestRevengeSend";
		private const string RmiName_RequestFollowSend = "RequestFollowSend";
		private const string RmiName_RequestFollowDelete = "RequestFollowDelete";
		private const string RmiName_ReqeustFollow = "ReqeustFollow";
		private const string RmiName_ReqeustFollowBattleLobby = "ReqeustFollowBattleLobby";
		private const string RmiName_RequestFollowBattleReady = "RequestFollowBattleReady";
		private const string RmiName_RequestFollowBattleResult = "RequestFollowBattleResult";
		private const string RmiName_RequestAdSend = "RequestAdSend";
		private const string RmiName_RequestRankList = "RequestRankList";
		private const string RmiName_RequestStatReset = "RequestStatReset";
		private const string RmiName_RequestInappBillingVerify = "RequestInappBillingVerify";
		private const string RmiName_RequestCouponSend = "RequestCouponSend";
		private const string RmiName_RequestBotBattle = "RequestBotBattle";
		private const string RmiName_RequestRevengeUsePoint = "RequestRevengeUsePoint";
		private const string RmiName_RequestGoogleReviewCheck = "RequestGoogleReviewCheck";
		private const string RmiName_RequestCrossShockReward = "RequestCrossShockReward";
		private const string RmiName_RequestNaverInappBillingVerify = "RequestNaverInappBillingVerify";
		private const string RmiName_RequestTstoreInappBillingVerify = "RequestTstoreInappBillingVerify";
		private const string RmiName_RequestCountryChange = "RequestCountryChange";
		private const string RmiName_ReqeustOfferWallReward = "ReqeustOfferWallReward";
		private const string RmiName_ReqeustLoginCheck = "ReqeustLoginCheck";
		private const string RmiName_RequestSeasonOffCheck = "RequestSeasonOffCheck";
		private const string RmiName_ReqeustPanelCheck = "ReqeustPanelCheck";
		private const string RmiName_ReqeustGunLevel = "ReqeustGunLevel";
		private const string RmiName_RequestAdMoneySend = "RequestAdMoneySend";
		private const string RmiName_RequestIosInappBillingVerify = "RequestIosInappBillingVerify";
		private const string RmiName_RequestWeekRewardSend = "RequestWeekRewardSend";
		private const string RmiName_RequestOrderShopList = "RequestOrderShopList";
		private const string RmiName_RequestMiniGameStart = "RequestMiniGameStart";
		private const string RmiName_RequestMiniGameResuelt = "RequestMiniGameResuelt";
		private const string RmiName_RequestOrderTime = "RequestOrderTime";
		private const string RmiName_RequestMiniGameAD = "RequestMiniGameAD";
		private const string RmiName_ReqeustCharacterLevel = "RequestCharacterLevel";
		/// <summary>
		/// Holds the same string as the name of the lowest-numbered call, RequestLocalUser, whose
		/// ID is 3001.
		/// </summary>
		private const string RmiName_First = "RequestLocalUser";
		/// <summary>
		/// Nothing is initialised here; core and the send machinery come from the RmiProxy base.
		/// </summary>
		public Proxy()
		{
		}		public bool RequestLocalUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Name, int GunCheck, int GameId)
		{
			// A fresh Message is created for each call, so nothing written for one send carries
			// into the next, and calls can be issued back to back.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Copies the packet mode from the base-class core before any field is written, so the
			// flag is already set while the whole body is built.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3001);
			// The ID heads the body ahead of every argument, so anything decoding the message
			// learns which call it is before reading arguments. This call's layout is RmiID 3001,
			// then Name as a string, then GunCheck and GameId as ints.
			__msg.Write(__rmiID);
			// Arguments are marshaled strictly in parameter order. Swapping two Write lines
			// changes the wire layout, and the body would no longer match a reader that expects
			// Name, GunCheck, GameId.
			Nettention.Proud.Marshaler.Write(__msg, Name);
			Nettention.Proud.Marshaler.Write(__msg, GunCheck);
			Nettention.Proud.Marshaler.Write(__msg, GameId);
			// The single-host overload wraps its target in a one-element array, because the
			// RmiSend used here takes an array of HostIDs.
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			// The ID given to RmiSend repeats the one written into the body, and the two have to
			// stay equal at 3001. The bool returned is RmiSend's result, passed on unchanged.
			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestLocalUser, (Nettention.Proud.RmiID)3001);		}

		/// <summary>
		/// Multicast form with the same ID 3001 and an identical body; the caller's HostID array
		/// goes straight to RmiSend with no wrapping.
		/// </summary>
		public bool RequestLocalUser(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Name, int GunCheck, int GameId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3001);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Name);
			Nettention.Proud.Marshaler.Write(__msg, GunCheck);
			Nettention.Proud.Marshaler.Write(__msg, GameId);

			// One bool comes back for the whole array; this method exposes no per-host outcome.
			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLocalUser, (Nettention.Proud.RmiID)3001);		}
		/// <summary>
		/// ID 3002. After the ID the body holds userID as a HostID, then GCheck and error_id as
		/// ints. A HostID argument is marshaled by position like any other value.
		/// </summary>
		public bool RequestHostUer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID userID, int GCheck, int error_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3002);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, GCheck);
			Nettention.Proud.Marshaler.Write(__msg, error_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestHostUer, (Nettention.Proud.RmiID)3002);		}

		/// <summary>
		/// Array form of 3002, with the same userID, GCheck, error_id layout.
		/// </summary>
		public bool RequestHostUer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID userID, int GCheck, int error_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3002);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, GCheck);
			Nettention.Proud.Marshaler.Write(__msg, error_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestHostUer, (Nettention.Proud.RmiID)3002);		}
		/// <summary>
		/// ID 3003: Guid as a string, then pay_check as a bool. Inside this method the string
		/// parameter named Guid hides the System.Guid type, so that type would have to be written
		/// as System.Guid here.
		/// </summary>
		public bool RequestUserData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3003);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestUserData, (Nettention.Proud.RmiID)3003);		}

		/// <summary>
		/// Array form of 3003; the body is the same string followed by one bool.
		/// </summary>
		public bool RequestUserData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3003);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUserData, (Nettention.Proud.RmiID)3003);		}
		/// <summary>
		/// ID 3004 with four fields: Guid and token as strings, mobile_check as an int, pay_check
		/// as a bool. The two leading strings are told apart only by their position.
		/// </summary>
		public bool RequestUserLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, string token, int mobile_check, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3004);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, token);
			Nettention.Proud.Marshaler.Write(__msg, mobile_check);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestUserLogin, (Nettention.Proud.RmiID)3004);		}

		/// <summary>
		/// Array form of 3004; the body matches the single-host version field for field.
		/// </summary>
		public bool RequestUserLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, string token, int mobile_check, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3004);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, token);
			Nettention.Proud.Marshaler.Write(__msg, mobile_check);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUserLogin, (Nettention.Proud.RmiID)3004);		}
		/// <summary>
		/// ID 3005: Guid, Name and country as strings, then pay_check as a bool. Because the first
		/// three are all strings, swapping their Write lines would still compile but would silently
		/// change which value the receiver takes as which.
		/// </summary>
		public bool RequestUserRegister(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, string Name, string country, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3005);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, Name);
			Nettention.Proud.Marshaler.Write(__msg, country);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestUserRegister, (Nettention.Proud.RmiID)3005);		}

		/// <summary>
		/// Array form of 3005, with the same three strings and trailing bool.
		/// </summary>
		public bool RequestUserRegister(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, string Name, string country, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3005);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, Name);
			Nettention.Proud.Marshaler.Write(__msg, country);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUserRegister, (Nettention.Proud.RmiID)3005);		}
		/// <summary>
		/// ID 3006, carrying only Guid after the RmiID.
		/// </summary>
		public bool RequestBattleLobby(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3006);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestBattleLobby, (Nettention.Proud.RmiID)3006);		}

		/// <summary>
		/// Array form of 3006; the body is one string after the ID.
		/// </summary>
		public bool RequestBattleLobby(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3006);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestBattleLobby, (Nettention.Proud.RmiID)3006);		}
		/// <summary>
		/// ID 3007: Ready as an int, groupID as a HostID, then Guid. Unlike most calls here, the
		/// user string comes last, so readers cannot assume Guid is always the first field.
		/// </summary>
		public bool RequestBattleReady(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3007);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Ready);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestBattleReady, (Nettention.Proud.RmiID)3007);		}

		/// <summary>
		/// Array form of 3007, keeping the Ready, groupID, Guid order.
		/// </summary>
		public bool RequestBattleReady(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3007);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Ready);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestBattleReady, (Nettention.Proud.RmiID)3007);		}
		/// <summary>
		/// ID 3008: Guid, then Shop_check as an int.
		/// </summary>
		public bool RequestCashShop(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int Shop_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3008);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, Shop_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCashShop, (Nettention.Proud.RmiID)3008);		}

		/// <summary>
		/// Array form of 3008.
		/// </summary>
		public bool RequestCashShop(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int Shop_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3008);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, Shop_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCashShop, (Nettention.Proud.RmiID)3008);		}
		/// <summary>
		/// ID 3009: the only argument is groupID as a HostID, and no user string is sent.
		/// </summary>
		public bool RequestDestoryP2PGroup(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID groupID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3009);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestDestoryP2PGroup, (Nettention.Proud.RmiID)3009);		}

		/// <summary>
		/// Array form of 3009; the body is the ID followed by one HostID.
		/// </summary>
		public bool RequestDestoryP2PGroup(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID groupID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3009);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, groupID);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestDestoryP2PGroup, (Nettention.Proud.RmiID)3009);		}
		/// <summary>
		/// ID 3010, the widest mix of types here, with seven fields: u_guid and ut_guid as strings,
		/// Victory and ghost as ints, rank_time as a float, old_victory as an int and revenge as a
		/// bool. The float sits between int fields, so its position has to be kept exactly.
		/// </summary>
		public bool RequestBattleResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory, int ghost, float rank_time, int old_victory, bool revenge)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3010);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.Marshaler.Write(__msg, Victory);
			Nettention.Proud.Marshaler.Write(__msg, ghost);
			Nettention.Proud.Marshaler.Write(__msg, rank_time);
			Nettention.Proud.Marshaler.Write(__msg, old_victory);
			Nettention.Proud.Marshaler.Write(__msg, revenge);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestBattleResult, (Nettention.Proud.RmiID)3010);		}

		/// <summary>
		/// Array form of 3010, with the same seven fields in the same order.
		/// </summary>
		public bool RequestBattleResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory, int ghost, float rank_time, int old_victory, bool revenge)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3010);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.Marshaler.Write(__msg, Victory);
			Nettention.Proud.Marshaler.Write(__msg, ghost);
			Nettention.Proud.Marshaler.Write(__msg, rank_time);
			Nettention.Proud.Marshaler.Write(__msg, old_victory);
			Nettention.Proud.Marshaler.Write(__msg, revenge);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestBattleResult, (Nettention.Proud.RmiID)3010);		}
		/// <summary>
		/// ID 3011: Guid, then again_check as an int.
		/// </summary>
		public bool RequestGostRegisterStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int again_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3011);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, again_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestGostRegisterStart, (Nettention.Proud.RmiID)3011);		}

		/// <summary>
		/// Array form of 3011.
		/// </summary>
		public bool RequestGostRegisterStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int again_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3011);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, again_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGostRegisterStart, (Nettention.Proud.RmiID)3011);		}
		/// <summary>
		/// ID 3012: Guid followed by six floats, time1 through time6, written in numeric order. A
		/// reader maps them back only by slot; for example, the fourth float after the string is
		/// time4.
		/// </summary>
		public bool RequestGostRegister(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4, float time5, float time6)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3012);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, time1);
			Nettention.Proud.Marshaler.Write(__msg, time2);
			Nettention.Proud.Marshaler.Write(__msg, time3);
			Nettention.Proud.Marshaler.Write(__msg, time4);
			Nettention.Proud.Marshaler.Write(__msg, time5);
			Nettention.Proud.Marshaler.Write(__msg, time6);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestGostRegister, (Nettention.Proud.RmiID)3012);		}

		/// <summary>
		/// Array form of 3012, with the string and six floats in the same order.
		/// </summary>
		public bool RequestGostRegister(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4, float time5, float time6)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3012);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, time1);
			Nettention.Proud.Marshaler.Write(__msg, time2);
			Nettention.Proud.Marshaler.Write(__msg, time3);
			Nettention.Proud.Marshaler.Write(__msg, time4);
			Nettention.Proud.Marshaler.Write(__msg, time5);
			Nettention.Proud.Marshaler.Write(__msg, time6);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGostRegister, (Nettention.Proud.RmiID)3012);		}
		/// <summary>
		/// ID 3013, carrying only Guid.
		/// </summary>
		public bool RequestGostBattle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3013);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestGostBattle, (Nettention.Proud.RmiID)3013);		}

		/// <summary>
		/// Array form of 3013.
		/// </summary>
		public bool RequestGostBattle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3013);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGostBattle, (Nettention.Proud.RmiID)3013);		}
		/// <summary>
		/// ID 3014, carrying only Guid.
		/// </summary>
		public bool RequestTimeAttackStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3014);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestTimeAttackStart, (Nettention.Proud.RmiID)3014);		}

		/// <summary>
		/// Array form of 3014.
		/// </summary>
		public bool RequestTimeAttackStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3014);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestTimeAttackStart, (Nettention.Proud.RmiID)3014);		}
		/// <summary>
		/// ID 3015: Guid followed by four floats, time1 through time4. This is the same pattern as
		/// 3012 but two floats shorter, so the two calls cannot share a reader.
		/// </summary>
		public bool RequestTimeAttackResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3015);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, time1);
			Nettention.Proud.Marshaler.Write(__msg, time2);
			Nettention.Proud.Marshaler.Write(__msg, time3);
			Nettention.Proud.Marshaler.Write(__msg, time4);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestTimeAttackResult, (Nettention.Proud.RmiID)3015);		}

		/// <summary>
		/// Array form of 3015.
		/// </summary>
		public bool RequestTimeAttackResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3015);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, time1);
			Nettention.Proud.Marshaler.Write(__msg, time2);
			Nettention.Proud.Marshaler.Write(__msg, time3);
			Nettention.Proud.Marshaler.Write(__msg, time4);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestTimeAttackResult, (Nettention.Proud.RmiID)3015);		}
		/// <summary>
		/// ID 3016: Guid, then chapter as an int.
		/// </summary>
		public bool RequestCamPaignStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3016);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, chapter);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCamPaignStart, (Nettention.Proud.RmiID)3016);		}

		/// <summary>
		/// Array form of 3016.
		/// </summary>
		public bool RequestCamPaignStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3016);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, chapter);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCamPaignStart, (Nettention.Proud.RmiID)3016);		}
		/// <summary>
		/// ID 3017: Guid, then three ints in the order chapter, c_level, victory. The ints are only
		/// distinguished by position.
		/// </summary>
		public bool RequestCamPaignResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter, int c_level, int victory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3017);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, chapter);
			Nettention.Proud.Marshaler.Write(__msg, c_level);
			Nettention.Proud.Marshaler.Write(__msg, victory);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCamPaignResult, (Nettention.Proud.RmiID)3017);		}

		/// <summary>
		/// Array form of 3017, keeping chapter, c_level, victory in that order.
		/// </summary>
		public bool RequestCamPaignResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter, int c_level, int victory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3017);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, chapter);
			Nettention.Proud.Marshaler.Write(__msg, c_level);
			Nettention.Proud.Marshaler.Write(__msg, victory);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCamPaignResult, (Nettention.Proud.RmiID)3017);		}
		/// <summary>
		/// ID 3018, carrying only Guid.
		/// </summary>
		public bool RequestHomeGift(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3018);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestHomeGift, (Nettention.Proud.RmiID)3018);		}

		/// <summary>
		/// Array form of 3018.
		/// </summary>
		public bool RequestHomeGift(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3018);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestHomeGift, (Nettention.Proud.RmiID)3018);		}
		/// <summary>
		/// ID 3019: Guid, then type and item_id as ints. Here type is an ordinary int parameter
		/// name, not a type reference.
		/// </summary>
		public bool ReqeustEquip(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int type, int item_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3019);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, item_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustEquip, (Nettention.Proud.RmiID)3019);		}

		/// <summary>
		/// Array form of 3019.
		/// </summary>
		public bool ReqeustEquip(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int type, int item_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3019);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, item_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustEquip, (Nettention.Proud.RmiID)3019);		}
		/// <summary>
		/// ID 3020, carrying only Guid.
		/// </summary>
		public bool ReqeustGiftList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3020);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustGiftList, (Nettention.Proud.RmiID)3020);		}

		/// <summary>
		/// Array form of 3020.
		/// </summary>
		public bool ReqeustGiftList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3020);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustGiftList, (Nettention.Proud.RmiID)3020);		}
		/// <summary>
		/// ID 3021: Guid, then id and message_id as ints, in that order.
		/// </summary>
		public bool ReqeustGiftSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int id, int message_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3021);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, id);
			Nettention.Proud.Marshaler.Write(__msg, message_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustGiftSend, (Nettention.Proud.RmiID)3021);		}

		/// <summary>
		/// Array form of 3021.
		/// </summary>
		public bool ReqeustGiftSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int id, int message_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3021);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, id);
			Nettention.Proud.Marshaler.Write(__msg, message_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustGiftSend, (Nettention.Proud.RmiID)3021);		}
		/// <summary>
		/// ID 3022: Guid, then quest_id as an int.
		/// </summary>
		public bool RequestQuestSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int quest_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3022);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, quest_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestQuestSend, (Nettention.Proud.RmiID)3022);		}

		/// <summary>
		/// Array form of 3022.
		/// </summary>
		public bool RequestQuestSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int quest_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3022);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, quest_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestQuestSend, (Nettention.Proud.RmiID)3022);		}
		/// <summary>
		/// ID 3023: Guid, then four ints in the order reload_speed, aim_speed, aim_size,
		/// parts_speed. Since all four share a type, reordering the Write lines would compile but
		/// would move values between stats on the reading side.
		/// </summary>
		public bool RequestStatSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int reload_speed, int aim_speed, int aim_size, int parts_speed)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3023);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, reload_speed);
			Nettention.Proud.Marshaler.Write(__msg, aim_speed);
			Nettention.Proud.Marshaler.Write(__msg, aim_size);
			Nettention.Proud.Marshaler.Write(__msg, parts_speed);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestStatSend, (Nettention.Proud.RmiID)3023);		}

		/// <summary>
		/// Array form of 3023, with the same four ints in the same order.
		/// </summary>
		public bool RequestStatSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int reload_speed, int aim_speed, int aim_size, int parts_speed)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3023);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, reload_speed);
			Nettention.Proud.Marshaler.Write(__msg, aim_speed);
			Nettention.Proud.Marshaler.Write(__msg, aim_size);
			Nettention.Proud.Marshaler.Write(__msg, parts_speed);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestStatSend, (Nettention.Proud.RmiID)3023);		}
		/// <summary>
		/// ID 3024: Guid, then shop_id as an int.
		/// </summary>
		public bool RequestShopSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int shop_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3024);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, shop_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestShopSend, (Nettention.Proud.RmiID)3024);		}

		/// <summary>
		/// Array form of 3024.
		/// </summary>
		public bool RequestShopSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, int shop_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3024);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, shop_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestShopSend, (Nettention.Proud.RmiID)3024);		}
		/// <summary>
		/// ID 3025: guid, accept_check as an int, then groupID as a HostID. Here the HostID comes
		/// last, whereas in 3007 groupID comes before the string.
		/// </summary>
		public bool RequestRevengeSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int accept_check, Nettention.Proud.HostID groupID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3025);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, accept_check);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestRevengeSend, (Nettention.Proud.RmiID)3025);		}

		/// <summary>
		/// Array form of 3025.
		/// </summary>
		public bool RequestRevengeSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int accept_check, Nettention.Proud.HostID groupID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3025);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, accept_check);
			Nettention.Proud.Marshaler.Write(__msg, groupID);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRevengeSend, (Nettention.Proud.RmiID)3025);		}
		/// <summary>
		/// ID 3026: u_guid and f_name as strings, then check as a bool.
		/// </summary>
		public bool RequestFollowSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_name, bool check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3026);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, f_name);
			Nettention.Proud.Marshaler.Write(__msg, check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestFollowSend, (Nettention.Proud.RmiID)3026);		}

		/// <summary>
		/// Array form of 3026.
		/// </summary>
		public bool RequestFollowSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_name, bool check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3026);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, f_name);
			Nettention.Proud.Marshaler.Write(__msg, check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestFollowSend, (Nettention.Proud.RmiID)3026);		}
		/// <summary>
		/// ID 3027: two strings, u_guid then f_guid.
		/// </summary>
		public bool RequestFollowDelete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3027);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, f_guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestFollowDelete, (Nettention.Proud.RmiID)3027);		}

		/// <summary>
		/// Array form of 3027.
		/// </summary>
		public bool RequestFollowDelete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3027);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, f_guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestFollowDelete, (Nettention.Proud.RmiID)3027);		}
		/// <summary>
		/// ID 3028, carrying only guid.
		/// </summary>
		public bool ReqeustFollow(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3028);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustFollow, (Nettention.Proud.RmiID)3028);		}

		/// <summary>
		/// Array form of 3028.
		/// </summary>
		public bool ReqeustFollow(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3028);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustFollow, (Nettention.Proud.RmiID)3028);		}
		/// <summary>
		/// ID 3029: two strings, u_guid then ut_guid.
		/// </summary>
		public bool ReqeustFollowBattleLobby(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3029);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustFollowBattleLobby, (Nettention.Proud.RmiID)3029);		}

		/// <summary>
		/// Array form of 3029.
		/// </summary>
		public bool ReqeustFollowBattleLobby(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3029);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustFollowBattleLobby, (Nettention.Proud.RmiID)3029);		}
		/// <summary>
		/// ID 3030 has exactly the same parameters and body layout as 3007 (Ready, groupID, Guid).
		/// Only the RmiID at the head of the body tells the two calls apart.
		/// </summary>
		public bool RequestFollowBattleReady(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3030);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Ready);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestFollowBattleReady, (Nettention.Proud.RmiID)3030);		}

		/// <summary>
		/// Array form of 3030, with the same layout as the 3007 array overload apart from the ID.
		/// </summary>
		public bool RequestFollowBattleReady(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3030);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Ready);
			Nettention.Proud.Marshaler.Write(__msg, groupID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestFollowBattleReady, (Nettention.Proud.RmiID)3030);		}
		/// <summary>
		/// ID 3031: u_guid, ut_guid, then Victory as an int. These are the same first three fields
		/// as 3010, which goes on with four more.
		/// </summary>
		public bool RequestFollowBattleResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3031);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.Marshaler.Write(__msg, Victory);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestFollowBattleResult, (Nettention.Proud.RmiID)3031);		}

		/// <summary>
		/// Array form of 3031.
		/// </summary>
		public bool RequestFollowBattleResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3031);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.Marshaler.Write(__msg, Victory);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestFollowBattleResult, (Nettention.Proud.RmiID)3031);		}
		/// <summary>
		/// ID 3032, carrying only guid.
		/// </summary>
		public bool RequestAdSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3032);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestAdSend, (Nettention.Proud.RmiID)3032);		}

		/// <summary>
		/// Array form of 3032.
		/// </summary>
		public bool RequestAdSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3032);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAdSend, (Nettention.Proud.RmiID)3032);		}
		/// <summary>
		/// ID 3033: guid, then toggle as an int.
		/// </summary>
		public bool RequestRankList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int toggle)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3033);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, toggle);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestRankList, (Nettention.Proud.RmiID)3033);		}

		/// <summary>
		/// Array form of 3033.
		/// </summary>
		public bool RequestRankList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int toggle)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3033);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, toggle);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRankList, (Nettention.Proud.RmiID)3033);		}
		/// <summary>
		/// ID 3034, carrying only guid.
		/// </summary>
		public bool RequestStatReset(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3034);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestStatReset, (Nettention.Proud.RmiID)3034);		}

		/// <summary>
		/// Array form of 3034.
		/// </summary>
		public bool RequestStatReset(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3034);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestStatReset, (Nettention.Proud.RmiID)3034);		}
		/// <summary>
		/// ID 3035: five strings in the order guid, type, purchase_data, Product_id, signature,
		/// then pay_check as a bool. With five strings in a row, the order of the Write lines is
		/// the only thing that separates the fields.
		/// </summary>
		public bool RequestInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3035);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, purchase_data);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signature);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestInappBillingVerify, (Nettention.Proud.RmiID)3035);		}

		/// <summary>
		/// Array form of 3035, with the five strings and trailing bool unchanged.
		/// </summary>
		public bool RequestInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3035);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, purchase_data);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signature);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestInappBillingVerify, (Nettention.Proud.RmiID)3035);		}
		/// <summary>
		/// ID 3036: guid, then coupon_id as a string.
		/// </summary>
		public bool RequestCouponSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string coupon_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3036);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, coupon_id);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCouponSend, (Nettention.Proud.RmiID)3036);		}

		/// <summary>
		/// Array form of 3036.
		/// </summary>
		public bool RequestCouponSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string coupon_id)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3036);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, coupon_id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCouponSend, (Nettention.Proud.RmiID)3036);		}
		/// <summary>
		/// ID 3037, carrying only Guid.
		/// </summary>
		public bool RequestBotBattle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3037);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestBotBattle, (Nettention.Proud.RmiID)3037);		}

		/// <summary>
		/// Array form of 3037.
		/// </summary>
		public bool RequestBotBattle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3037);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestBotBattle, (Nettention.Proud.RmiID)3037);		}
		/// <summary>
		/// ID 3038, carrying only guid.
		/// </summary>
		public bool RequestRevengeUsePoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3038);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestRevengeUsePoint, (Nettention.Proud.RmiID)3038);		}

		/// <summary>
		/// Array form of 3038.
		/// </summary>
		public bool RequestRevengeUsePoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3038);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRevengeUsePoint, (Nettention.Proud.RmiID)3038);		}
		/// <summary>
		/// ID 3039, carrying only guid.
		/// </summary>
		public bool RequestGoogleReviewCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3039);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestGoogleReviewCheck, (Nettention.Proud.RmiID)3039);		}

		/// <summary>
		/// Array form of 3039.
		/// </summary>
		public bool RequestGoogleReviewCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3039);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGoogleReviewCheck, (Nettention.Proud.RmiID)3039);		}
		/// <summary>
		/// ID 3040: guid, then count as an int.
		/// </summary>
		public bool RequestCrossShockReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3040);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, count);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCrossShockReward, (Nettention.Proud.RmiID)3040);		}

		/// <summary>
		/// Array form of 3040.
		/// </summary>
		public bool RequestCrossShockReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3040);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, count);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCrossShockReward, (Nettention.Proud.RmiID)3040);		}
		/// <summary>
		/// ID 3041: the same five strings in the same order as 3035 (guid, type, purchase_data,
		/// Product_id, signature), but with no trailing bool. The body is therefore one field
		/// shorter than 3035's.
		/// </summary>
		public bool RequestNaverInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3041);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, purchase_data);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signature);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestNaverInappBillingVerify, (Nettention.Proud.RmiID)3041);		}

		/// <summary>
		/// Array form of 3041.
		/// </summary>
		public bool RequestNaverInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3041);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, purchase_data);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signature);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestNaverInappBillingVerify, (Nettention.Proud.RmiID)3041);		}
		/// <summary>
		/// ID 3042: five strings, guid, type, txid, Product_id, signdata. Compared with 3041, the
		/// third and fifth slots hold txid and signdata instead of purchase_data and signature.
		/// </summary>
		public bool RequestTstoreInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string txid, string Product_id, string signdata)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3042);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, txid);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signdata);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestTstoreInappBillingVerify, (Nettention.Proud.RmiID)3042);		}

		/// <summary>
		/// Array form of 3042.
		/// </summary>
		public bool RequestTstoreInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string type, string txid, string Product_id, string signdata)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3042);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, txid);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, signdata);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestTstoreInappBillingVerify, (Nettention.Proud.RmiID)3042);		}
		/// <summary>
		/// ID 3043: guid, then country as a string.
		/// </summary>
		public bool RequestCountryChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string country)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3043);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, country);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestCountryChange, (Nettention.Proud.RmiID)3043);		}

		/// <summary>
		/// Array form of 3043.
		/// </summary>
		public bool RequestCountryChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string country)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3043);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, country);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCountryChange, (Nettention.Proud.RmiID)3043);		}
		/// <summary>
		/// ID 3044: guid, then value as an int. Outside a property setter, value is an ordinary
		/// parameter name.
		/// </summary>
		public bool ReqeustOfferWallReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int value)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3044);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, value);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustOfferWallReward, (Nettention.Proud.RmiID)3044);		}

		/// <summary>
		/// Array form of 3044.
		/// </summary>
		public bool ReqeustOfferWallReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int value)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3044);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, value);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustOfferWallReward, (Nettention.Proud.RmiID)3044);		}
		/// <summary>
		/// ID 3045, carrying only ver. This is one of the few calls that sends no user identifier
		/// string.
		/// </summary>
		public bool ReqeustLoginCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ver)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3045);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ver);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustLoginCheck, (Nettention.Proud.RmiID)3045);		}

		/// <summary>
		/// Array form of 3045.
		/// </summary>
		public bool ReqeustLoginCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string ver)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3045);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ver);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustLoginCheck, (Nettention.Proud.RmiID)3045);		}
		/// <summary>
		/// ID 3046 takes no arguments, so the body consists of the RmiID alone.
		/// </summary>
		public bool RequestSeasonOffCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3046);
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestSeasonOffCheck, (Nettention.Proud.RmiID)3046);		}

		/// <summary>
		/// Array form of 3046; again only the ID is written.
		/// </summary>
		public bool RequestSeasonOffCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3046);
			__msg.Write(__rmiID);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSeasonOffCheck, (Nettention.Proud.RmiID)3046);		}
		/// <summary>
		/// ID 3047: u_guid then ut_guid, the same two-string layout as 3029 under a different ID.
		/// </summary>
		public bool ReqeustPanelCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3047);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustPanelCheck, (Nettention.Proud.RmiID)3047);		}

		/// <summary>
		/// Array form of 3047.
		/// </summary>
		public bool ReqeustPanelCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3047);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, u_guid);
			Nettention.Proud.Marshaler.Write(__msg, ut_guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustPanelCheck, (Nettention.Proud.RmiID)3047);		}
		/// <summary>
		/// ID 3048: guid, then gun_id and gun_upgrade as ints.
		/// </summary>
		public bool ReqeustGunLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int gun_id, int gun_upgrade)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3048);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, gun_id);
			Nettention.Proud.Marshaler.Write(__msg, gun_upgrade);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustGunLevel, (Nettention.Proud.RmiID)3048);		}

		/// <summary>
		/// Array form of 3048.
		/// </summary>
		public bool ReqeustGunLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int gun_id, int gun_upgrade)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3048);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, gun_id);
			Nettention.Proud.Marshaler.Write(__msg, gun_upgrade);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustGunLevel, (Nettention.Proud.RmiID)3048);		}
		/// <summary>
		/// ID 3049, carrying only guid.
		/// </summary>
		public bool RequestAdMoneySend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3049);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestAdMoneySend, (Nettention.Proud.RmiID)3049);		}

		/// <summary>
		/// Array form of 3049.
		/// </summary>
		public bool RequestAdMoneySend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3049);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAdMoneySend, (Nettention.Proud.RmiID)3049);		}
		/// <summary>
		/// ID 3050: four strings (guid, type, receipt, Product_id), then pay_check as a bool. This
		/// is one string fewer than 3035, with receipt in the third slot.
		/// </summary>
		public bool RequestIosInappBillingVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string receipt, string Product_id, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3050);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, receipt);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestIosInappBillingVerify, (Nettention.Proud.RmiID)3050);		}

		/// <summary>
		/// Array form of 3050.
		/// </summary>
		public bool RequestIosInappBillingVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, string type, string receipt, string Product_id, bool pay_check)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3050);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, type);
			Nettention.Proud.Marshaler.Write(__msg, receipt);
			Nettention.Proud.Marshaler.Write(__msg, Product_id);
			Nettention.Proud.Marshaler.Write(__msg, pay_check);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestIosInappBillingVerify, (Nettention.Proud.RmiID)3050);		}
		/// <summary>
		/// ID 3051, carrying only guid.
		/// </summary>
		public bool RequestWeekRewardSend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3051);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestWeekRewardSend, (Nettention.Proud.RmiID)3051);		}

		/// <summary>
		/// Array form of 3051.
		/// </summary>
		public bool RequestWeekRewardSend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3051);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestWeekRewardSend, (Nettention.Proud.RmiID)3051);		}
		/// <summary>
		/// ID 3052 takes no arguments; the body is only the RmiID.
		/// </summary>
		public bool RequestOrderShopList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3052);
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestOrderShopList, (Nettention.Proud.RmiID)3052);		}

		/// <summary>
		/// Array form of 3052.
		/// </summary>
		public bool RequestOrderShopList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3052);
			__msg.Write(__rmiID);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOrderShopList, (Nettention.Proud.RmiID)3052);		}
		/// <summary>
		/// ID 3053, carrying only guid.
		/// </summary>
		public bool RequestMiniGameStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3053);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestMiniGameStart, (Nettention.Proud.RmiID)3053);		}

		/// <summary>
		/// Array form of 3053.
		/// </summary>
		public bool RequestMiniGameStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3053);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMiniGameStart, (Nettention.Proud.RmiID)3053);		}
		/// <summary>
		/// ID 3054: guid, then hit_num as an int.
		/// </summary>
		public bool RequestMiniGameResuelt(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int hit_num)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3054);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, hit_num);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestMiniGameResuelt, (Nettention.Proud.RmiID)3054);		}

		/// <summary>
		/// Array form of 3054.
		/// </summary>
		public bool RequestMiniGameResuelt(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int hit_num)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3054);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, hit_num);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMiniGameResuelt, (Nettention.Proud.RmiID)3054);		}
		/// <summary>
		/// ID 3055 takes no arguments; the body is only the RmiID.
		/// </summary>
		public bool RequestOrderTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3055);
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestOrderTime, (Nettention.Proud.RmiID)3055);		}

		/// <summary>
		/// Array form of 3055.
		/// </summary>
		public bool RequestOrderTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3055);
			__msg.Write(__rmiID);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOrderTime, (Nettention.Proud.RmiID)3055);		}
		/// <summary>
		/// ID 3056, carrying only guid.
		/// </summary>
		public bool RequestMiniGameAD(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3056);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_RequestMiniGameAD, (Nettention.Proud.RmiID)3056);		}

		/// <summary>
		/// Array form of 3056.
		/// </summary>
		public bool RequestMiniGameAD(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3056);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMiniGameAD, (Nettention.Proud.RmiID)3056);		}
		/// <summary>
		/// ID 3057, the highest here: guid, then char_id and char_upgrade as ints. This is the same
		/// shape as 3048 under a different ID.
		/// </summary>
		public bool ReqeustCharacterLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int char_id, int char_upgrade)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3057);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, char_id);
			Nettention.Proud.Marshaler.Write(__msg, char_upgrade);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;

			return RmiSend(__hostIDArray, rmiContext, __msg, RmiName_ReqeustCharacterLevel, (Nettention.Proud.RmiID)3057);		}

		/// <summary>
		/// Array form of 3057.
		/// </summary>
		public bool ReqeustCharacterLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guid, int char_id, int char_upgrade)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(3057);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, guid);
			Nettention.Proud.Marshaler.Write(__msg, char_id);
			Nettention.Proud.Marshaler.Write(__msg, char_upgrade);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReqeustCharacterLevel, (Nettention.Proud.RmiID)3057);		}
		// overrides RmiProxy.GetRmiIDList() result.
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			// Returns the list held in Common rather than one built from the IDs in this class, so
			// the IDs the base class sees are whatever that list contains.
			return Common.RmiIDList;
		}
	}
}
