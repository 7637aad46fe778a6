/*
 * Turns incoming Nettention.Proud remote-call messages into calls on replaceable handler
 * delegates. ProcessReceivedMessage reads a numeric call ID from the message. For IDs 3001 through
 * 3057 it reads that call's arguments in a fixed order, builds an RmiContext from the received
 * packet, and invokes the matching public delegate field. Those fields start as anonymous methods
 * that return false, which makes the dispatcher raise a not-implemented warning, so the owning
 * code must assign real handlers before messages arrive. Inherited flags can switch on a text
 * trace of each call and before and after profiling hooks that report elapsed milliseconds.
 */
namespace SyncNetworkC2S
{
    /// <summary>
    /// Receiving side of the call set: it only decodes and dispatches, and never sends. The numeric
    /// ID matched in ProcessReceivedMessage decides which handler runs, not the string names below.
    /// The order of the reads in each case is the only description this class gives of that call's
    /// layout in the message.
    /// </summary>
    internal class Stub : Nettention.Proud.RmiStub
    {
		/// <summary>
		/// These names go, alongside the numeric ID, to PostCheckReadMessage, the call trace, both
		/// profiling summaries and the not-implemented warning. The switch never compares against
		/// them, so changing a value alters only what those reports show. The constants run in the
		/// same order as the case IDs, starting with this one for 3001.
		/// </summary>
		private const string RmiName_RequestLocalUser = "RequestLocalUser";
		/// <summary>
		/// Name reported for ID 3002. The value matches the delegate field it labels, so a warning
		/// text can be traced straight back to that field.
		/// </summary>
		private const string RmiName_RequestHostUer = "RequestHostUer";
		private const string RmiName_RequestUserData = "RequestUserData";
		private const string RmiName_RequestUserLogin = "RequestUserLogin";
		private const string RmiName_RequestUserRegister = "RequestUserRegister";
		private const string RmiName_RequestBattleLobby = "RequestBattleLobby";
		private const string RmiName_RequestBattleReady = "RequestBattleReady";
		private const string RmiName_RequestCashShop = "RequestCashShop";
		/// <summary>
		/// Name reported for ID 3009, the call whose only argument is a group HostID.
		/// </summary>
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
		/// <summary>
		/// Name reported for ID 3035, the first of the calls with several string arguments.
		/// </summary>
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
		/// <summary>
		/// Name reported for ID 3046, one of the calls that carry no arguments after the ID.
		/// </summary>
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
		/// <summary>
		/// Used for ID 3057. The reports show this string value, not the constant's identifier, so
		/// the text seen in a warning differs in spelling from the field name used here.
		/// </summary>
		private const string RmiName_ReqeustCharacterLevel = "RequestCharacterLevel";
		private const string RmiName_First = RmiName_RequestLocalUser;

		/// <summary>
		/// Runs after a handler returns, but only while the inherited enableStubProfiling flag is
		/// true. The summary carries the call ID, name, sender, host tag and elapsedTime in the
		/// milliseconds of PreciseCurrentTime.GetTimeMs. The default body does nothing. Replace it
		/// with another delegate rather than null, because invoking a null delegate during a
		/// profiled call throws.
		/// </summary>
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = new Nettention.Proud.RmiStub.AfterRmiInvocationDelegate(
			delegate(Nettention.Proud.AfterRmiSummary summary)
			{
			}
			);
		/// <summary>
		/// Counterpart that runs before the handler, again only under enableStubProfiling. It fires
		/// after the arguments are read and the trace is sent, but before the timer starts, so time
		/// spent here is not counted in the elapsedTime later passed to AfterRmiInvocation.
		/// </summary>
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = new Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate(
			delegate(Nettention.Proud.BeforeRmiSummary summary)
			{
			}
			);

		/// <summary>
		/// Handler for ID 3001, which receives Name, GunCheck and GameId in the order they are
		/// read. The field is public and writable, and the dispatcher reads it at call time, so a
		/// handler assigned later takes effect from the next message. Returning true marks the call
		/// as handled. This default returns false, so the dispatcher reports the call as not
		/// implemented.
		/// </summary>
		public Stub.RequestLocalUserDelegate RequestLocalUser = new Stub.RequestLocalUserDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Name, int GunCheck, int GameId)
			{
				// False only triggers ShowNotImplementedRmiWarning. The arguments have already
				// been read from the message, and ProcessReceivedMessage still returns true.
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3002. Its userID argument is a HostID read from the message body. It is
		/// separate from remote, which is the sender taken from the received packet's RemoteHostID.
		/// </summary>
		public Stub.RequestHostUerDelegate RequestHostUer = new Stub.RequestHostUerDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID userID, int GCheck, int error_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3003. It gets the Guid string, then the bool pay_check.
		/// </summary>
		public Stub.RequestUserDataDelegate RequestUserData = new Stub.RequestUserDataDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, bool pay_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3004. It gets two strings, Guid and token, then the int mobile_check and
		/// the bool pay_check, matching the read order.
		/// </summary>
		public Stub.RequestUserLoginDelegate RequestUserLogin = new Stub.RequestUserLoginDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, string token, int mobile_check, bool pay_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3005. It gets three strings, Guid, Name and country, then a trailing bool
		/// pay_check, the same trailing flag used by 3003 and 3004.
		/// </summary>
		public Stub.RequestUserRegisterDelegate RequestUserRegister = new Stub.RequestUserRegisterDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, string Name, string country, bool pay_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3006, which carries a single Guid string.
		/// </summary>
		public Stub.RequestBattleLobbyDelegate RequestBattleLobby = new Stub.RequestBattleLobbyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3007. It gets the int Ready first, then the HostID groupID, then the Guid
		/// string. ID 3030 has the same layout, so one method can be assigned to both fields,
		/// though a delegate instance of one type cannot be stored in the other.
		/// </summary>
		public Stub.RequestBattleReadyDelegate RequestBattleReady = new Stub.RequestBattleReadyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3008. It gets the Guid and the int Shop_check.
		/// </summary>
		public Stub.RequestCashShopDelegate RequestCashShop = new Stub.RequestCashShopDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int Shop_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3009. Its only decoded argument is the HostID groupID; there is no Guid
		/// string in this call.
		/// </summary>
		public Stub.RequestDestoryP2PGroupDelegate RequestDestoryP2PGroup = new Stub.RequestDestoryP2PGroupDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.HostID groupID)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3010, with seven decoded arguments. They are two strings (u_guid and
		/// ut_guid), two ints (Victory and ghost), the float rank_time, the int old_victory and the
		/// bool revenge, in that order.
		/// </summary>
		public Stub.RequestBattleResultDelegate RequestBattleResult = new Stub.RequestBattleResultDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory, int ghost, float rank_time, int old_victory, bool revenge)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3011. It gets the Guid and the int again_check.
		/// </summary>
		public Stub.RequestGostRegisterStartDelegate RequestGostRegisterStart = new Stub.RequestGostRegisterStartDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int again_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3012. It gets the Guid and then six floats, time1 to time6, in the order
		/// they were read from the message.
		/// </summary>
		public Stub.RequestGostRegisterDelegate RequestGostRegister = new Stub.RequestGostRegisterDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4, float time5, float time6)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3013, which carries a single Guid string.
		/// </summary>
		public Stub.RequestGostBattleDelegate RequestGostBattle = new Stub.RequestGostBattleDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3014, which carries a single Guid string.
		/// </summary>
		public Stub.RequestTimeAttackStartDelegate RequestTimeAttackStart = new Stub.RequestTimeAttackStartDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3015. It gets the Guid and four floats, time1 to time4, the same pattern
		/// as 3012 with two fewer values.
		/// </summary>
		public Stub.RequestTimeAttackResultDelegate RequestTimeAttackResult = new Stub.RequestTimeAttackResultDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, float time1, float time2, float time3, float time4)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3016. It gets the Guid and the int chapter.
		/// </summary>
		public Stub.RequestCamPaignStartDelegate RequestCamPaignStart = new Stub.RequestCamPaignStartDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3017. It gets the Guid, chapter, c_level and victory: the 3016 layout
		/// followed by two more ints.
		/// </summary>
		public Stub.RequestCamPaignResultDelegate RequestCamPaignResult = new Stub.RequestCamPaignResultDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int chapter, int c_level, int victory)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3018, which carries a single Guid string.
		/// </summary>
		public Stub.RequestHomeGiftDelegate RequestHomeGift = new Stub.RequestHomeGiftDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3019. It gets the Guid, then the ints type and item_id.
		/// </summary>
		public Stub.ReqeustEquipDelegate ReqeustEquip = new Stub.ReqeustEquipDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int type, int item_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3020, which carries a single Guid string.
		/// </summary>
		public Stub.ReqeustGiftListDelegate ReqeustGiftList = new Stub.ReqeustGiftListDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3021. It gets the Guid, then the ints id and message_id.
		/// </summary>
		public Stub.ReqeustGiftSendDelegate ReqeustGiftSend = new Stub.ReqeustGiftSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int id, int message_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3022. It gets the Guid and the int quest_id.
		/// </summary>
		public Stub.RequestQuestSendDelegate RequestQuestSend = new Stub.RequestQuestSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int quest_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3023. It gets the Guid and four ints in the fixed order reload_speed,
		/// aim_speed, aim_size, parts_speed.
		/// </summary>
		public Stub.RequestStatSendDelegate RequestStatSend = new Stub.RequestStatSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int reload_speed, int aim_speed, int aim_size, int parts_speed)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3024. It gets the Guid and the int shop_id.
		/// </summary>
		public Stub.RequestShopSendDelegate RequestShopSend = new Stub.RequestShopSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, int shop_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3025. It gets guid, the int accept_check, and then the HostID groupID
		/// last, unlike 3007 and 3030, where the HostID comes second.
		/// </summary>
		public Stub.RequestRevengeSendDelegate RequestRevengeSend = new Stub.RequestRevengeSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int accept_check, Nettention.Proud.HostID groupID)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3026. It gets two strings, u_guid and f_name, then the bool check.
		/// </summary>
		public Stub.RequestFollowSendDelegate RequestFollowSend = new Stub.RequestFollowSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_name, bool check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3027. It gets the two strings u_guid and f_guid.
		/// </summary>
		public Stub.RequestFollowDeleteDelegate RequestFollowDelete = new Stub.RequestFollowDeleteDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string f_guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3028, which carries a single guid string.
		/// </summary>
		public Stub.ReqeustFollowDelegate ReqeustFollow = new Stub.ReqeustFollowDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3029. It gets the two strings u_guid and ut_guid, the same layout as
		/// 3047.
		/// </summary>
		public Stub.ReqeustFollowBattleLobbyDelegate ReqeustFollowBattleLobby = new Stub.ReqeustFollowBattleLobbyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3030. Its arguments are the int Ready, the HostID groupID and the Guid
		/// string, identical in layout to 3007.
		/// </summary>
		public Stub.RequestFollowBattleReadyDelegate RequestFollowBattleReady = new Stub.RequestFollowBattleReadyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int Ready, Nettention.Proud.HostID groupID, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3031. It gets u_guid, ut_guid and Victory, the same first three fields as
		/// 3010 without the four that follow them there.
		/// </summary>
		public Stub.RequestFollowBattleResultDelegate RequestFollowBattleResult = new Stub.RequestFollowBattleResultDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid, int Victory)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3032, which carries a single guid string.
		/// </summary>
		public Stub.RequestAdSendDelegate RequestAdSend = new Stub.RequestAdSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3033. It gets guid and the int toggle.
		/// </summary>
		public Stub.RequestRankListDelegate RequestRankList = new Stub.RequestRankListDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int toggle)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3034, which carries a single guid string.
		/// </summary>
		public Stub.RequestStatResetDelegate RequestStatReset = new Stub.RequestStatResetDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3035. It gets five strings (guid, type, purchase_data, Product_id and
		/// signature) and a trailing bool pay_check.
		/// </summary>
		public Stub.RequestInappBillingVerifyDelegate RequestInappBillingVerify = new Stub.RequestInappBillingVerifyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature, bool pay_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3036. It gets guid and coupon_id, both strings.
		/// </summary>
		public Stub.RequestCouponSendDelegate RequestCouponSend = new Stub.RequestCouponSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string coupon_id)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3037, which carries a single Guid string.
		/// </summary>
		public Stub.RequestBotBattleDelegate RequestBotBattle = new Stub.RequestBotBattleDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3038, which carries a single guid string.
		/// </summary>
		public Stub.RequestRevengeUsePointDelegate RequestRevengeUsePoint = new Stub.RequestRevengeUsePointDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3039, which carries a single guid string.
		/// </summary>
		public Stub.RequestGoogleReviewCheckDelegate RequestGoogleReviewCheck = new Stub.RequestGoogleReviewCheckDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3040. It gets guid and the int count.
		/// </summary>
		public Stub.RequestCrossShockRewardDelegate RequestCrossShockReward = new Stub.RequestCrossShockRewardDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int count)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3041. It gets the same five strings as 3035, in the same order, but
		/// without the trailing bool.
		/// </summary>
		public Stub.RequestNaverInappBillingVerifyDelegate RequestNaverInappBillingVerify = new Stub.RequestNaverInappBillingVerifyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string purchase_data, string Product_id, string signature)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3042. It gets five strings: guid, type, txid, Product_id and signdata.
		/// </summary>
		public Stub.RequestTstoreInappBillingVerifyDelegate RequestTstoreInappBillingVerify = new Stub.RequestTstoreInappBillingVerifyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string txid, string Product_id, string signdata)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3043. It gets guid and the string country.
		/// </summary>
		public Stub.RequestCountryChangeDelegate RequestCountryChange = new Stub.RequestCountryChangeDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string country)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3044. It gets guid and the int value.
		/// </summary>
		public Stub.ReqeustOfferWallRewardDelegate ReqeustOfferWallReward = new Stub.ReqeustOfferWallRewardDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int value)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3045. Its single argument is the string ver, with no guid.
		/// </summary>
		public Stub.ReqeustLoginCheckDelegate ReqeustLoginCheck = new Stub.ReqeustLoginCheckDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ver)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3046. It receives only remote and the context, because the message
		/// carries nothing after the ID.
		/// </summary>
		public Stub.RequestSeasonOffCheckDelegate RequestSeasonOffCheck = new Stub.RequestSeasonOffCheckDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3047. It gets the two strings u_guid and ut_guid.
		/// </summary>
		public Stub.ReqeustPanelCheckDelegate ReqeustPanelCheck = new Stub.ReqeustPanelCheckDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string u_guid, string ut_guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3048. It gets guid, then the ints gun_id and gun_upgrade, the same shape
		/// as 3057.
		/// </summary>
		public Stub.ReqeustGunLevelDelegate ReqeustGunLevel = new Stub.ReqeustGunLevelDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int gun_id, int gun_upgrade)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3049, which carries a single guid string.
		/// </summary>
		public Stub.RequestAdMoneySendDelegate RequestAdMoneySend = new Stub.RequestAdMoneySendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3050. It gets four strings (guid, type, receipt and Product_id), then the
		/// bool pay_check.
		/// </summary>
		public Stub.RequestIosInappBillingVerifyDelegate RequestIosInappBillingVerify = new Stub.RequestIosInappBillingVerifyDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, string type, string receipt, string Product_id, bool pay_check)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3051, which carries a single guid string.
		/// </summary>
		public Stub.RequestWeekRewardSendDelegate RequestWeekRewardSend = new Stub.RequestWeekRewardSendDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3052. It has no decoded arguments, only remote and the context.
		/// </summary>
		public Stub.RequestOrderShopListDelegate RequestOrderShopList = new Stub.RequestOrderShopListDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3053, which carries a single guid string.
		/// </summary>
		public Stub.RequestMiniGameStartDelegate RequestMiniGameStart = new Stub.RequestMiniGameStartDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3054. It gets guid and the int hit_num.
		/// </summary>
		public Stub.RequestMiniGameResueltDelegate RequestMiniGameResuelt = new Stub.RequestMiniGameResueltDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int hit_num)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3055. It has no decoded arguments, only remote and the context.
		/// </summary>
		public Stub.RequestOrderTimeDelegate RequestOrderTime = new Stub.RequestOrderTimeDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3056, which carries a single guid string.
		/// </summary>
		public Stub.RequestMiniGameADDelegate RequestMiniGameAD = new Stub.RequestMiniGameADDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid)
			{
				return false;
			}
		);

		/// <summary>
		/// Handler for ID 3057. It gets guid, then the ints char_id and char_upgrade.
		/// </summary>
		public Stub.ReqeustCharacterLevelDelegate ReqeustCharacterLevel = new Stub.ReqeustCharacterLevelDelegate(
			delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guid, int char_id, int char_upgrade)
			{
				return false;
			}
		);

		/// <summary>
		/// Decodes one received message and runs its handler on the calling thread, so the handler
		/// finishes before this method returns. It returns false when the call ID cannot be read or
		/// is outside 3001 to 3057, after rewinding the read offset so the message is as it
		/// arrived. For any recognized ID it returns true, whatever the handler returned. hostTag
		/// is passed through unchanged into each RmiContext and profiling summary.
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			// The sender is taken once from the packet and used both as the handler's remote
			// argument and as the hostID in the profiling summaries.
			Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A HostID_None sender only triggers the inherited warning. Processing continues, and
			// handlers still receive HostID_None as remote, so they cannot assume the sender is a
			// real host.
			if (remote == Nettention.Proud.HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}

			Nettention.Proud.Message msg = pa.ReadOnlyMessage;
			// Saves the position before the ID, so both rejection paths can rewind to it. Each
			// read after this advances ReadOffset through this one message.
			int __msgOriginalOffset = msg.ReadOffset;
			Nettention.Proud.RmiID __rmiID = Nettention.Proud.RmiID.RmiID_None;
			// msg.Read returns false when the call ID cannot be read. Rewinding then leaves the
			// message untouched for the caller.
			if (!msg.Read(out __rmiID))
			{
				msg.ReadOffset = __msgOriginalOffset;
				return false;
			}

			// Each recognized case is wrapped in braces so its locals, such as __rmiContext and
			// Guid, can be declared again in the next case. Every case follows the same steps:
			// build the context, read the arguments, call PostCheckReadMessage, then the optional
			// trace, the optional before-hook, the timed handler call, a warning on false, and the
			// optional after-hook.
			switch( __rmiID )
			{
				// ID 3001 goes to RequestLocalUser. The steps in this case are described below,
				// and the remaining cases repeat them with their own arguments.
				case (Nettention.Proud.RmiID)3001:

					{
						// A new context is built for each call, so handlers never share one
						// context between calls. It holds the sender, the relay flag, the caller's
						// host tag, and the compression and encryption modes the message arrived
						// with, so a handler can tell how the call was delivered.
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						// Arguments are read strictly in wire order: string Name, then int
						// GunCheck, then int GameId. The sender must write the same types in the
						// same order, because these reads go purely by position and a swapped pair
						// of ints would be read as each other's values.
						string Name;
						Nettention.Proud.Marshaler.Read(msg, out Name);
						int GunCheck;
						Nettention.Proud.Marshaler.Read(msg, out GunCheck);
						int GameId;
						Nettention.Proud.Marshaler.Read(msg, out GameId);
						// Runs after the last argument has been read and before any trace, hook or
						// handler, so it sees the read offset at the end of this call's arguments
						// and gets this call's name for its reports.
						core.PostCheckReadMessage( msg, RmiName_RequestLocalUser );
						// The trace text is built only when the inherited flag is set, so no
						// string work is done otherwise. Each argument is appended with ToString
						// followed by a comma, so Name "abc", GunCheck 1 and GameId 7 give
						// "abc,1,7," including the trailing comma.
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Name.ToString() + ",";
							__str = __str + GunCheck.ToString() + ",";
							__str = __str + GameId.ToString() + ",";
							// The ID passed here is RmiID_None offset by this case's number,
							// worked out from the enum instead of reusing the cast in the case
							// label.
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3001, RmiName_RequestLocalUser, __str);}
						// The profiling summaries are allocated only while the flag is on, so
						// calls made with profiling off create no summary objects.
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3001;
							__before_rmi_summary.rmiName = RmiName_RequestLocalUser;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						// The start time is taken whether or not profiling is on, and after
						// BeforeRmiInvocation, so the before-hook's own time is left out of the
						// measurement.
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						// Calls whatever delegate the field holds at this moment: remote and the
						// context first, then the decoded arguments.
						bool __ret = RequestLocalUser( remote, __rmiContext, Name, GunCheck, GameId );
						// A false result only produces a warning. Nothing is undone, and the
						// method still treats the message as handled.
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestLocalUser);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3001;
							__after_rmi_summary.rmiName = RmiName_RequestLocalUser;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							// Elapsed milliseconds cover the handler and, when it returned false,
							// the warning call as well. A start of 1000 and an end of 1003 gives
							// 3.
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					// Leaving the switch through break reaches the final return true.
					break;

				// ID 3002 reads a HostID, then the int GCheck, then the int error_id, and passes
				// them to RequestHostUer. The HostID read here comes from the message body.
				// __rmiContext.sentFrom is still set from the packet's sender.
				case (Nettention.Proud.RmiID)3002:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						Nettention.Proud.HostID userID;
						Nettention.Proud.Marshaler.Read(msg, out userID);
						int GCheck;
						Nettention.Proud.Marshaler.Read(msg, out GCheck);
						int error_id;
						Nettention.Proud.Marshaler.Read(msg, out error_id);
						core.PostCheckReadMessage( msg, RmiName_RequestHostUer );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							// userID is appended with the HostID type's own ToString, so how it
							// looks in the trace depends on that type.
							__str = __str + userID.ToString() + ",";
							__str = __str + GCheck.ToString() + ",";
							__str = __str + error_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3002, RmiName_RequestHostUer, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3002;
							__before_rmi_summary.rmiName = RmiName_RequestHostUer;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestHostUer( remote, __rmiContext, userID, GCheck, error_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestHostUer);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3002;
							__after_rmi_summary.rmiName = RmiName_RequestHostUer;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3003 reads the string Guid and the bool pay_check. bool.ToString gives "True"
				// or "False", so a trace looks like "abc,True,".
				case (Nettention.Proud.RmiID)3003:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						bool pay_check;
						Nettention.Proud.Marshaler.Read(msg, out pay_check);
						core.PostCheckReadMessage( msg, RmiName_RequestUserData );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + pay_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3003, RmiName_RequestUserData, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3003;
							__before_rmi_summary.rmiName = RmiName_RequestUserData;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestUserData( remote, __rmiContext, Guid, pay_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestUserData);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3003;
							__after_rmi_summary.rmiName = RmiName_RequestUserData;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3004 reads Guid, token, mobile_check and pay_check in that order. When
				// tracing is on, token appears in the trace text exactly as read. For example
				// "g1,t1,2,False,".
				case (Nettention.Proud.RmiID)3004:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						string token;
						Nettention.Proud.Marshaler.Read(msg, out token);
						int mobile_check;
						Nettention.Proud.Marshaler.Read(msg, out mobile_check);
						bool pay_check;
						Nettention.Proud.Marshaler.Read(msg, out pay_check);
						core.PostCheckReadMessage( msg, RmiName_RequestUserLogin );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + token.ToString() + ",";
							__str = __str + mobile_check.ToString() + ",";
							__str = __str + pay_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3004, RmiName_RequestUserLogin, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3004;
							__before_rmi_summary.rmiName = RmiName_RequestUserLogin;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestUserLogin( remote, __rmiContext, Guid, token, mobile_check, pay_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestUserLogin);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3004;
							__after_rmi_summary.rmiName = RmiName_RequestUserLogin;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3005 reads three strings and a bool: Guid, Name, country, pay_check. Name
				// comes second here, while in 3001 it is the first field and no Guid is sent.
				case (Nettention.Proud.RmiID)3005:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						string Name;
						Nettention.Proud.Marshaler.Read(msg, out Name);
						string country;
						Nettention.Proud.Marshaler.Read(msg, out country);
						bool pay_check;
						Nettention.Proud.Marshaler.Read(msg, out pay_check);
						core.PostCheckReadMessage( msg, RmiName_RequestUserRegister );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + Name.ToString() + ",";
							__str = __str + country.ToString() + ",";
							__str = __str + pay_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3005, RmiName_RequestUserRegister, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3005;
							__before_rmi_summary.rmiName = RmiName_RequestUserRegister;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestUserRegister( remote, __rmiContext, Guid, Name, country, pay_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestUserRegister);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3005;
							__after_rmi_summary.rmiName = RmiName_RequestUserRegister;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3006 reads one string. With tracing on, a Guid of "abc" gives the text
				// "abc,".
				case (Nettention.Proud.RmiID)3006:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestBattleLobby );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3006, RmiName_RequestBattleLobby, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3006;
							__before_rmi_summary.rmiName = RmiName_RequestBattleLobby;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestBattleLobby( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestBattleLobby);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3006;
							__after_rmi_summary.rmiName = RmiName_RequestBattleLobby;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3007 reads the int first, then the HostID, then the string, unlike most calls
				// here, which lead with the string. ID 3030 uses exactly this layout with a
				// different handler.
				case (Nettention.Proud.RmiID)3007:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						int Ready;
						Nettention.Proud.Marshaler.Read(msg, out Ready);
						Nettention.Proud.HostID groupID;
						Nettention.Proud.Marshaler.Read(msg, out groupID);
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestBattleReady );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Ready.ToString() + ",";
							__str = __str + groupID.ToString() + ",";
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3007, RmiName_RequestBattleReady, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3007;
							__before_rmi_summary.rmiName = RmiName_RequestBattleReady;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestBattleReady( remote, __rmiContext, Ready, groupID, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestBattleReady);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3007;
							__after_rmi_summary.rmiName = RmiName_RequestBattleReady;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3008 reads the Guid, then the int Shop_check, and passes both to
				// RequestCashShop.
				case (Nettention.Proud.RmiID)3008:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int Shop_check;
						Nettention.Proud.Marshaler.Read(msg, out Shop_check);
						core.PostCheckReadMessage( msg, RmiName_RequestCashShop );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + Shop_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3008, RmiName_RequestCashShop, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3008;
							__before_rmi_summary.rmiName = RmiName_RequestCashShop;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCashShop( remote, __rmiContext, Guid, Shop_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCashShop);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3008;
							__after_rmi_summary.rmiName = RmiName_RequestCashShop;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3009 reads a single HostID and no string. Its trace is that ID's text
				// followed by a comma.
				case (Nettention.Proud.RmiID)3009:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						Nettention.Proud.HostID groupID;
						Nettention.Proud.Marshaler.Read(msg, out groupID);
						core.PostCheckReadMessage( msg, RmiName_RequestDestoryP2PGroup );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + groupID.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3009, RmiName_RequestDestoryP2PGroup, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3009;
							__before_rmi_summary.rmiName = RmiName_RequestDestoryP2PGroup;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestDestoryP2PGroup( remote, __rmiContext, groupID );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestDestoryP2PGroup);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3009;
							__after_rmi_summary.rmiName = RmiName_RequestDestoryP2PGroup;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3010 makes seven reads: u_guid, ut_guid, Victory, ghost, rank_time (a float),
				// old_victory, and revenge (a bool). A change to any field's type on the sender
				// shifts every read after it.
				case (Nettention.Proud.RmiID)3010:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string ut_guid;
						Nettention.Proud.Marshaler.Read(msg, out ut_guid);
						int Victory;
						Nettention.Proud.Marshaler.Read(msg, out Victory);
						int ghost;
						Nettention.Proud.Marshaler.Read(msg, out ghost);
						float rank_time;
						Nettention.Proud.Marshaler.Read(msg, out rank_time);
						int old_victory;
						Nettention.Proud.Marshaler.Read(msg, out old_victory);
						bool revenge;
						Nettention.Proud.Marshaler.Read(msg, out revenge);
						core.PostCheckReadMessage( msg, RmiName_RequestBattleResult );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + ut_guid.ToString() + ",";
							__str = __str + Victory.ToString() + ",";
							__str = __str + ghost.ToString() + ",";
							__str = __str + rank_time.ToString() + ",";
							__str = __str + old_victory.ToString() + ",";
							__str = __str + revenge.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3010, RmiName_RequestBattleResult, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3010;
							__before_rmi_summary.rmiName = RmiName_RequestBattleResult;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						// The seven arguments are passed in the same order they were read,
						// matching RequestBattleResultDelegate's parameter list.
						bool __ret = RequestBattleResult( remote, __rmiContext, u_guid, ut_guid, Victory, ghost, rank_time, old_victory, revenge );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestBattleResult);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3010;
							__after_rmi_summary.rmiName = RmiName_RequestBattleResult;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3011 reads the Guid and the int again_check, and passes them to
				// RequestGostRegisterStart.
				case (Nettention.Proud.RmiID)3011:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int again_check;
						Nettention.Proud.Marshaler.Read(msg, out again_check);
						core.PostCheckReadMessage( msg, RmiName_RequestGostRegisterStart );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + again_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3011, RmiName_RequestGostRegisterStart, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3011;
							__before_rmi_summary.rmiName = RmiName_RequestGostRegisterStart;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestGostRegisterStart( remote, __rmiContext, Guid, again_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestGostRegisterStart);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3011;
							__after_rmi_summary.rmiName = RmiName_RequestGostRegisterStart;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3012 reads the Guid and then six floats. They reach the handler as time1 to
				// time6 in read order, so a reordering on the sender changes every time value
				// without any error here.
				case (Nettention.Proud.RmiID)3012:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						float time1;
						Nettention.Proud.Marshaler.Read(msg, out time1);
						float time2;
						Nettention.Proud.Marshaler.Read(msg, out time2);
						float time3;
						Nettention.Proud.Marshaler.Read(msg, out time3);
						float time4;
						Nettention.Proud.Marshaler.Read(msg, out time4);
						float time5;
						Nettention.Proud.Marshaler.Read(msg, out time5);
						float time6;
						Nettention.Proud.Marshaler.Read(msg, out time6);
						core.PostCheckReadMessage( msg, RmiName_RequestGostRegister );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + time1.ToString() + ",";
							__str = __str + time2.ToString() + ",";
							__str = __str + time3.ToString() + ",";
							__str = __str + time4.ToString() + ",";
							__str = __str + time5.ToString() + ",";
							__str = __str + time6.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3012, RmiName_RequestGostRegister, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3012;
							__before_rmi_summary.rmiName = RmiName_RequestGostRegister;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestGostRegister( remote, __rmiContext, Guid, time1, time2, time3, time4, time5, time6 );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestGostRegister);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3012;
							__after_rmi_summary.rmiName = RmiName_RequestGostRegister;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3013 reads a single Guid and passes it to RequestGostBattle.
				case (Nettention.Proud.RmiID)3013:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestGostBattle );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3013, RmiName_RequestGostBattle, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3013;
							__before_rmi_summary.rmiName = RmiName_RequestGostBattle;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestGostBattle( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestGostBattle);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3013;
							__after_rmi_summary.rmiName = RmiName_RequestGostBattle;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3014 reads a single Guid and passes it to RequestTimeAttackStart.
				case (Nettention.Proud.RmiID)3014:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestTimeAttackStart );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3014, RmiName_RequestTimeAttackStart, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3014;
							__before_rmi_summary.rmiName = RmiName_RequestTimeAttackStart;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestTimeAttackStart( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestTimeAttackStart);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3014;
							__after_rmi_summary.rmiName = RmiName_RequestTimeAttackStart;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3015 reads the Guid and four floats. Reading stops after the fourth, so
				// anything written beyond that is left in the message when PostCheckReadMessage
				// runs.
				case (Nettention.Proud.RmiID)3015:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						float time1;
						Nettention.Proud.Marshaler.Read(msg, out time1);
						float time2;
						Nettention.Proud.Marshaler.Read(msg, out time2);
						float time3;
						Nettention.Proud.Marshaler.Read(msg, out time3);
						float time4;
						Nettention.Proud.Marshaler.Read(msg, out time4);
						core.PostCheckReadMessage( msg, RmiName_RequestTimeAttackResult );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + time1.ToString() + ",";
							__str = __str + time2.ToString() + ",";
							__str = __str + time3.ToString() + ",";
							__str = __str + time4.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3015, RmiName_RequestTimeAttackResult, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3015;
							__before_rmi_summary.rmiName = RmiName_RequestTimeAttackResult;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestTimeAttackResult( remote, __rmiContext, Guid, time1, time2, time3, time4 );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestTimeAttackResult);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3015;
							__after_rmi_summary.rmiName = RmiName_RequestTimeAttackResult;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3016 reads the Guid and the int chapter. A trace for "g" and chapter 2 is
				// "g,2,".
				case (Nettention.Proud.RmiID)3016:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int chapter;
						Nettention.Proud.Marshaler.Read(msg, out chapter);
						core.PostCheckReadMessage( msg, RmiName_RequestCamPaignStart );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + chapter.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3016, RmiName_RequestCamPaignStart, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3016;
							__before_rmi_summary.rmiName = RmiName_RequestCamPaignStart;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCamPaignStart( remote, __rmiContext, Guid, chapter );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCamPaignStart);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3016;
							__after_rmi_summary.rmiName = RmiName_RequestCamPaignStart;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3017 reads Guid, chapter, c_level and victory: the 3016 fields followed by
				// two more ints.
				case (Nettention.Proud.RmiID)3017:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int chapter;
						Nettention.Proud.Marshaler.Read(msg, out chapter);
						int c_level;
						Nettention.Proud.Marshaler.Read(msg, out c_level);
						int victory;
						Nettention.Proud.Marshaler.Read(msg, out victory);
						core.PostCheckReadMessage( msg, RmiName_RequestCamPaignResult );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + chapter.ToString() + ",";
							__str = __str + c_level.ToString() + ",";
							__str = __str + victory.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3017, RmiName_RequestCamPaignResult, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3017;
							__before_rmi_summary.rmiName = RmiName_RequestCamPaignResult;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCamPaignResult( remote, __rmiContext, Guid, chapter, c_level, victory );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCamPaignResult);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3017;
							__after_rmi_summary.rmiName = RmiName_RequestCamPaignResult;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3018 reads a single Guid and passes it to RequestHomeGift.
				case (Nettention.Proud.RmiID)3018:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestHomeGift );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3018, RmiName_RequestHomeGift, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3018;
							__before_rmi_summary.rmiName = RmiName_RequestHomeGift;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestHomeGift( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestHomeGift);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3018;
							__after_rmi_summary.rmiName = RmiName_RequestHomeGift;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3019 reads the Guid and two ints, type and item_id. Here type is an int,
				// while in 3035, 3041, 3042 and 3050 a field named type is read as a string.
				case (Nettention.Proud.RmiID)3019:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int type;
						Nettention.Proud.Marshaler.Read(msg, out type);
						int item_id;
						Nettention.Proud.Marshaler.Read(msg, out item_id);
						core.PostCheckReadMessage( msg, RmiName_ReqeustEquip );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + type.ToString() + ",";
							__str = __str + item_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3019, RmiName_ReqeustEquip, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3019;
							__before_rmi_summary.rmiName = RmiName_ReqeustEquip;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustEquip( remote, __rmiContext, Guid, type, item_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustEquip);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3019;
							__after_rmi_summary.rmiName = RmiName_ReqeustEquip;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3020 reads a single Guid and passes it to ReqeustGiftList.
				case (Nettention.Proud.RmiID)3020:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_ReqeustGiftList );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3020, RmiName_ReqeustGiftList, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3020;
							__before_rmi_summary.rmiName = RmiName_ReqeustGiftList;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustGiftList( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustGiftList);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3020;
							__after_rmi_summary.rmiName = RmiName_ReqeustGiftList;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3021 reads the Guid, then id, then message_id. A trace for "g", 5 and 9 is
				// "g,5,9,".
				case (Nettention.Proud.RmiID)3021:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int id;
						Nettention.Proud.Marshaler.Read(msg, out id);
						int message_id;
						Nettention.Proud.Marshaler.Read(msg, out message_id);
						core.PostCheckReadMessage( msg, RmiName_ReqeustGiftSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + id.ToString() + ",";
							__str = __str + message_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3021, RmiName_ReqeustGiftSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3021;
							__before_rmi_summary.rmiName = RmiName_ReqeustGiftSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustGiftSend( remote, __rmiContext, Guid, id, message_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustGiftSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3021;
							__after_rmi_summary.rmiName = RmiName_ReqeustGiftSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3022 reads the Guid and the int quest_id, and passes them to
				// RequestQuestSend.
				case (Nettention.Proud.RmiID)3022:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int quest_id;
						Nettention.Proud.Marshaler.Read(msg, out quest_id);
						core.PostCheckReadMessage( msg, RmiName_RequestQuestSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + quest_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3022, RmiName_RequestQuestSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3022;
							__before_rmi_summary.rmiName = RmiName_RequestQuestSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestQuestSend( remote, __rmiContext, Guid, quest_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestQuestSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3022;
							__after_rmi_summary.rmiName = RmiName_RequestQuestSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3023 reads the Guid and four ints in the order reload_speed, aim_speed,
				// aim_size, parts_speed. Values 1, 2, 3 and 4 trace as "g,1,2,3,4,".
				case (Nettention.Proud.RmiID)3023:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int reload_speed;
						Nettention.Proud.Marshaler.Read(msg, out reload_speed);
						int aim_speed;
						Nettention.Proud.Marshaler.Read(msg, out aim_speed);
						int aim_size;
						Nettention.Proud.Marshaler.Read(msg, out aim_size);
						int parts_speed;
						Nettention.Proud.Marshaler.Read(msg, out parts_speed);
						core.PostCheckReadMessage( msg, RmiName_RequestStatSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + reload_speed.ToString() + ",";
							__str = __str + aim_speed.ToString() + ",";
							__str = __str + aim_size.ToString() + ",";
							__str = __str + parts_speed.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3023, RmiName_RequestStatSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3023;
							__before_rmi_summary.rmiName = RmiName_RequestStatSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestStatSend( remote, __rmiContext, Guid, reload_speed, aim_speed, aim_size, parts_speed );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestStatSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3023;
							__after_rmi_summary.rmiName = RmiName_RequestStatSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3024 reads the Guid and the int shop_id, and passes them to RequestShopSend.
				case (Nettention.Proud.RmiID)3024:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						int shop_id;
						Nettention.Proud.Marshaler.Read(msg, out shop_id);
						core.PostCheckReadMessage( msg, RmiName_RequestShopSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							__str = __str + shop_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3024, RmiName_RequestShopSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3024;
							__before_rmi_summary.rmiName = RmiName_RequestShopSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestShopSend( remote, __rmiContext, Guid, shop_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestShopSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3024;
							__after_rmi_summary.rmiName = RmiName_RequestShopSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3025 reads guid, then accept_check, then the HostID groupID last. Here the
				// HostID comes after the int, unlike in 3007 and 3030.
				case (Nettention.Proud.RmiID)3025:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int accept_check;
						Nettention.Proud.Marshaler.Read(msg, out accept_check);
						Nettention.Proud.HostID groupID;
						Nettention.Proud.Marshaler.Read(msg, out groupID);
						core.PostCheckReadMessage( msg, RmiName_RequestRevengeSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + accept_check.ToString() + ",";
							__str = __str + groupID.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3025, RmiName_RequestRevengeSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3025;
							__before_rmi_summary.rmiName = RmiName_RequestRevengeSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestRevengeSend( remote, __rmiContext, guid, accept_check, groupID );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestRevengeSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3025;
							__after_rmi_summary.rmiName = RmiName_RequestRevengeSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3026 reads u_guid, f_name and the bool check. With check true the trace ends
				// in "True,".
				case (Nettention.Proud.RmiID)3026:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string f_name;
						Nettention.Proud.Marshaler.Read(msg, out f_name);
						bool check;
						Nettention.Proud.Marshaler.Read(msg, out check);
						core.PostCheckReadMessage( msg, RmiName_RequestFollowSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + f_name.ToString() + ",";
							__str = __str + check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3026, RmiName_RequestFollowSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3026;
							__before_rmi_summary.rmiName = RmiName_RequestFollowSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestFollowSend( remote, __rmiContext, u_guid, f_name, check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestFollowSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3026;
							__after_rmi_summary.rmiName = RmiName_RequestFollowSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3027 reads two strings, u_guid then f_guid, and passes them to
				// RequestFollowDelete.
				case (Nettention.Proud.RmiID)3027:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string f_guid;
						Nettention.Proud.Marshaler.Read(msg, out f_guid);
						core.PostCheckReadMessage( msg, RmiName_RequestFollowDelete );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + f_guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3027, RmiName_RequestFollowDelete, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3027;
							__before_rmi_summary.rmiName = RmiName_RequestFollowDelete;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestFollowDelete( remote, __rmiContext, u_guid, f_guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestFollowDelete);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3027;
							__after_rmi_summary.rmiName = RmiName_RequestFollowDelete;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3028 reads a single guid and passes it to ReqeustFollow.
				case (Nettention.Proud.RmiID)3028:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_ReqeustFollow );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3028, RmiName_ReqeustFollow, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3028;
							__before_rmi_summary.rmiName = RmiName_ReqeustFollow;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustFollow( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustFollow);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3028;
							__after_rmi_summary.rmiName = RmiName_ReqeustFollow;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3029 reads u_guid then ut_guid. ID 3047 has the same two-string layout.
				case (Nettention.Proud.RmiID)3029:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string ut_guid;
						Nettention.Proud.Marshaler.Read(msg, out ut_guid);
						core.PostCheckReadMessage( msg, RmiName_ReqeustFollowBattleLobby );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + ut_guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3029, RmiName_ReqeustFollowBattleLobby, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3029;
							__before_rmi_summary.rmiName = RmiName_ReqeustFollowBattleLobby;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustFollowBattleLobby( remote, __rmiContext, u_guid, ut_guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustFollowBattleLobby);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3029;
							__after_rmi_summary.rmiName = RmiName_ReqeustFollowBattleLobby;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3030 decodes exactly like 3007 (int, HostID, string) but reports a different
				// name and calls RequestFollowBattleReady.
				case (Nettention.Proud.RmiID)3030:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						int Ready;
						Nettention.Proud.Marshaler.Read(msg, out Ready);
						Nettention.Proud.HostID groupID;
						Nettention.Proud.Marshaler.Read(msg, out groupID);
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestFollowBattleReady );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Ready.ToString() + ",";
							__str = __str + groupID.ToString() + ",";
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3030, RmiName_RequestFollowBattleReady, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3030;
							__before_rmi_summary.rmiName = RmiName_RequestFollowBattleReady;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestFollowBattleReady( remote, __rmiContext, Ready, groupID, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestFollowBattleReady);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3030;
							__after_rmi_summary.rmiName = RmiName_RequestFollowBattleReady;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3031 reads u_guid, ut_guid and Victory. The trace for "a", "b" and 1 is
				// "a,b,1,".
				case (Nettention.Proud.RmiID)3031:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string ut_guid;
						Nettention.Proud.Marshaler.Read(msg, out ut_guid);
						int Victory;
						Nettention.Proud.Marshaler.Read(msg, out Victory);
						core.PostCheckReadMessage( msg, RmiName_RequestFollowBattleResult );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + ut_guid.ToString() + ",";
							__str = __str + Victory.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3031, RmiName_RequestFollowBattleResult, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3031;
							__before_rmi_summary.rmiName = RmiName_RequestFollowBattleResult;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestFollowBattleResult( remote, __rmiContext, u_guid, ut_guid, Victory );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestFollowBattleResult);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3031;
							__after_rmi_summary.rmiName = RmiName_RequestFollowBattleResult;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3032 reads a single guid and passes it to RequestAdSend.
				case (Nettention.Proud.RmiID)3032:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestAdSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3032, RmiName_RequestAdSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3032;
							__before_rmi_summary.rmiName = RmiName_RequestAdSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestAdSend( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestAdSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3032;
							__after_rmi_summary.rmiName = RmiName_RequestAdSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3033 reads guid and the int toggle, and passes them to RequestRankList.
				case (Nettention.Proud.RmiID)3033:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int toggle;
						Nettention.Proud.Marshaler.Read(msg, out toggle);
						core.PostCheckReadMessage( msg, RmiName_RequestRankList );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + toggle.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3033, RmiName_RequestRankList, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3033;
							__before_rmi_summary.rmiName = RmiName_RequestRankList;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestRankList( remote, __rmiContext, guid, toggle );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestRankList);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3033;
							__after_rmi_summary.rmiName = RmiName_RequestRankList;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3034 reads a single guid and passes it to RequestStatReset.
				case (Nettention.Proud.RmiID)3034:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestStatReset );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3034, RmiName_RequestStatReset, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3034;
							__before_rmi_summary.rmiName = RmiName_RequestStatReset;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestStatReset( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestStatReset);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3034;
							__after_rmi_summary.rmiName = RmiName_RequestStatReset;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3035 reads five strings (guid, type, purchase_data, Product_id, signature),
				// then the bool pay_check. When tracing is on, all six values appear as read,
				// separated by commas.
				case (Nettention.Proud.RmiID)3035:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string type;
						Nettention.Proud.Marshaler.Read(msg, out type);
						string purchase_data;
						Nettention.Proud.Marshaler.Read(msg, out purchase_data);
						string Product_id;
						Nettention.Proud.Marshaler.Read(msg, out Product_id);
						string signature;
						Nettention.Proud.Marshaler.Read(msg, out signature);
						bool pay_check;
						Nettention.Proud.Marshaler.Read(msg, out pay_check);
						core.PostCheckReadMessage( msg, RmiName_RequestInappBillingVerify );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + type.ToString() + ",";
							__str = __str + purchase_data.ToString() + ",";
							__str = __str + Product_id.ToString() + ",";
							__str = __str + signature.ToString() + ",";
							__str = __str + pay_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3035, RmiName_RequestInappBillingVerify, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3035;
							__before_rmi_summary.rmiName = RmiName_RequestInappBillingVerify;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestInappBillingVerify( remote, __rmiContext, guid, type, purchase_data, Product_id, signature, pay_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestInappBillingVerify);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3035;
							__after_rmi_summary.rmiName = RmiName_RequestInappBillingVerify;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3036 reads guid and coupon_id. The coupon value is read as a string, not a
				// number.
				case (Nettention.Proud.RmiID)3036:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string coupon_id;
						Nettention.Proud.Marshaler.Read(msg, out coupon_id);
						core.PostCheckReadMessage( msg, RmiName_RequestCouponSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + coupon_id.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3036, RmiName_RequestCouponSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3036;
							__before_rmi_summary.rmiName = RmiName_RequestCouponSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCouponSend( remote, __rmiContext, guid, coupon_id );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCouponSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3036;
							__after_rmi_summary.rmiName = RmiName_RequestCouponSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3037 reads a single Guid and passes it to RequestBotBattle.
				case (Nettention.Proud.RmiID)3037:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string Guid;
						Nettention.Proud.Marshaler.Read(msg, out Guid);
						core.PostCheckReadMessage( msg, RmiName_RequestBotBattle );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + Guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3037, RmiName_RequestBotBattle, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3037;
							__before_rmi_summary.rmiName = RmiName_RequestBotBattle;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestBotBattle( remote, __rmiContext, Guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestBotBattle);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3037;
							__after_rmi_summary.rmiName = RmiName_RequestBotBattle;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3038 reads a single guid and passes it to RequestRevengeUsePoint.
				case (Nettention.Proud.RmiID)3038:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestRevengeUsePoint );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3038, RmiName_RequestRevengeUsePoint, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3038;
							__before_rmi_summary.rmiName = RmiName_RequestRevengeUsePoint;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestRevengeUsePoint( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestRevengeUsePoint);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3038;
							__after_rmi_summary.rmiName = RmiName_RequestRevengeUsePoint;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3039 reads a single guid and passes it to RequestGoogleReviewCheck.
				case (Nettention.Proud.RmiID)3039:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestGoogleReviewCheck );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3039, RmiName_RequestGoogleReviewCheck, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3039;
							__before_rmi_summary.rmiName = RmiName_RequestGoogleReviewCheck;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestGoogleReviewCheck( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestGoogleReviewCheck);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3039;
							__after_rmi_summary.rmiName = RmiName_RequestGoogleReviewCheck;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3040 reads guid and the int count. A trace for "g" and 3 is "g,3,".
				case (Nettention.Proud.RmiID)3040:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int count;
						Nettention.Proud.Marshaler.Read(msg, out count);
						core.PostCheckReadMessage( msg, RmiName_RequestCrossShockReward );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + count.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3040, RmiName_RequestCrossShockReward, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3040;
							__before_rmi_summary.rmiName = RmiName_RequestCrossShockReward;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCrossShockReward( remote, __rmiContext, guid, count );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCrossShockReward);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3040;
							__after_rmi_summary.rmiName = RmiName_RequestCrossShockReward;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3041 reads the same five strings as 3035, in the same order, but stops before
				// any bool.
				case (Nettention.Proud.RmiID)3041:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string type;
						Nettention.Proud.Marshaler.Read(msg, out type);
						string purchase_data;
						Nettention.Proud.Marshaler.Read(msg, out purchase_data);
						string Product_id;
						Nettention.Proud.Marshaler.Read(msg, out Product_id);
						string signature;
						Nettention.Proud.Marshaler.Read(msg, out signature);
						core.PostCheckReadMessage( msg, RmiName_RequestNaverInappBillingVerify );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + type.ToString() + ",";
							__str = __str + purchase_data.ToString() + ",";
							__str = __str + Product_id.ToString() + ",";
							__str = __str + signature.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3041, RmiName_RequestNaverInappBillingVerify, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3041;
							__before_rmi_summary.rmiName = RmiName_RequestNaverInappBillingVerify;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestNaverInappBillingVerify( remote, __rmiContext, guid, type, purchase_data, Product_id, signature );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestNaverInappBillingVerify);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3041;
							__after_rmi_summary.rmiName = RmiName_RequestNaverInappBillingVerify;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3042 reads five strings: guid, type, txid, Product_id and signdata.
				case (Nettention.Proud.RmiID)3042:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string type;
						Nettention.Proud.Marshaler.Read(msg, out type);
						string txid;
						Nettention.Proud.Marshaler.Read(msg, out txid);
						string Product_id;
						Nettention.Proud.Marshaler.Read(msg, out Product_id);
						string signdata;
						Nettention.Proud.Marshaler.Read(msg, out signdata);
						core.PostCheckReadMessage( msg, RmiName_RequestTstoreInappBillingVerify );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + type.ToString() + ",";
							__str = __str + txid.ToString() + ",";
							__str = __str + Product_id.ToString() + ",";
							__str = __str + signdata.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3042, RmiName_RequestTstoreInappBillingVerify, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3042;
							__before_rmi_summary.rmiName = RmiName_RequestTstoreInappBillingVerify;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestTstoreInappBillingVerify( remote, __rmiContext, guid, type, txid, Product_id, signdata );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestTstoreInappBillingVerify);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3042;
							__after_rmi_summary.rmiName = RmiName_RequestTstoreInappBillingVerify;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3043 reads guid and the string country, and passes them to
				// RequestCountryChange.
				case (Nettention.Proud.RmiID)3043:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string country;
						Nettention.Proud.Marshaler.Read(msg, out country);
						core.PostCheckReadMessage( msg, RmiName_RequestCountryChange );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + country.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3043, RmiName_RequestCountryChange, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3043;
							__before_rmi_summary.rmiName = RmiName_RequestCountryChange;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestCountryChange( remote, __rmiContext, guid, country );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestCountryChange);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3043;
							__after_rmi_summary.rmiName = RmiName_RequestCountryChange;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3044 reads guid and the int value, and passes them to ReqeustOfferWallReward.
				case (Nettention.Proud.RmiID)3044:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int value;
						Nettention.Proud.Marshaler.Read(msg, out value);
						core.PostCheckReadMessage( msg, RmiName_ReqeustOfferWallReward );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + value.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3044, RmiName_ReqeustOfferWallReward, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3044;
							__before_rmi_summary.rmiName = RmiName_ReqeustOfferWallReward;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustOfferWallReward( remote, __rmiContext, guid, value );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustOfferWallReward);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3044;
							__after_rmi_summary.rmiName = RmiName_ReqeustOfferWallReward;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3045 reads only the string ver, with no guid ahead of it, and passes it to
				// ReqeustLoginCheck.
				case (Nettention.Proud.RmiID)3045:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string ver;
						Nettention.Proud.Marshaler.Read(msg, out ver);
						core.PostCheckReadMessage( msg, RmiName_ReqeustLoginCheck );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + ver.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3045, RmiName_ReqeustLoginCheck, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3045;
							__before_rmi_summary.rmiName = RmiName_ReqeustLoginCheck;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustLoginCheck( remote, __rmiContext, ver );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustLoginCheck);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3045;
							__after_rmi_summary.rmiName = RmiName_ReqeustLoginCheck;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3046 carries no arguments. PostCheckReadMessage still runs straight after the
				// ID, the trace text stays empty, and the handler gets only remote and the
				// context.
				case (Nettention.Proud.RmiID)3046:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						core.PostCheckReadMessage( msg, RmiName_RequestSeasonOffCheck );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3046, RmiName_RequestSeasonOffCheck, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3046;
							__before_rmi_summary.rmiName = RmiName_RequestSeasonOffCheck;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestSeasonOffCheck( remote, __rmiContext );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestSeasonOffCheck);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3046;
							__after_rmi_summary.rmiName = RmiName_RequestSeasonOffCheck;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3047 reads u_guid and ut_guid, the same layout as 3029, and calls
				// ReqeustPanelCheck.
				case (Nettention.Proud.RmiID)3047:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string u_guid;
						Nettention.Proud.Marshaler.Read(msg, out u_guid);
						string ut_guid;
						Nettention.Proud.Marshaler.Read(msg, out ut_guid);
						core.PostCheckReadMessage( msg, RmiName_ReqeustPanelCheck );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + u_guid.ToString() + ",";
							__str = __str + ut_guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3047, RmiName_ReqeustPanelCheck, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3047;
							__before_rmi_summary.rmiName = RmiName_ReqeustPanelCheck;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustPanelCheck( remote, __rmiContext, u_guid, ut_guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustPanelCheck);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3047;
							__after_rmi_summary.rmiName = RmiName_ReqeustPanelCheck;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3048 reads guid, gun_id and gun_upgrade. ID 3057 has the same string, int,
				// int shape.
				case (Nettention.Proud.RmiID)3048:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int gun_id;
						Nettention.Proud.Marshaler.Read(msg, out gun_id);
						int gun_upgrade;
						Nettention.Proud.Marshaler.Read(msg, out gun_upgrade);
						core.PostCheckReadMessage( msg, RmiName_ReqeustGunLevel );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + gun_id.ToString() + ",";
							__str = __str + gun_upgrade.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3048, RmiName_ReqeustGunLevel, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3048;
							__before_rmi_summary.rmiName = RmiName_ReqeustGunLevel;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustGunLevel( remote, __rmiContext, guid, gun_id, gun_upgrade );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustGunLevel);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3048;
							__after_rmi_summary.rmiName = RmiName_ReqeustGunLevel;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3049 reads a single guid and passes it to RequestAdMoneySend.
				case (Nettention.Proud.RmiID)3049:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestAdMoneySend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3049, RmiName_RequestAdMoneySend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3049;
							__before_rmi_summary.rmiName = RmiName_RequestAdMoneySend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestAdMoneySend( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestAdMoneySend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3049;
							__after_rmi_summary.rmiName = RmiName_RequestAdMoneySend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3050 reads four strings (guid, type, receipt, Product_id), then the bool
				// pay_check.
				case (Nettention.Proud.RmiID)3050:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						string type;
						Nettention.Proud.Marshaler.Read(msg, out type);
						string receipt;
						Nettention.Proud.Marshaler.Read(msg, out receipt);
						string Product_id;
						Nettention.Proud.Marshaler.Read(msg, out Product_id);
						bool pay_check;
						Nettention.Proud.Marshaler.Read(msg, out pay_check);
						core.PostCheckReadMessage( msg, RmiName_RequestIosInappBillingVerify );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + type.ToString() + ",";
							__str = __str + receipt.ToString() + ",";
							__str = __str + Product_id.ToString() + ",";
							__str = __str + pay_check.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3050, RmiName_RequestIosInappBillingVerify, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3050;
							__before_rmi_summary.rmiName = RmiName_RequestIosInappBillingVerify;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestIosInappBillingVerify( remote, __rmiContext, guid, type, receipt, Product_id, pay_check );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestIosInappBillingVerify);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3050;
							__after_rmi_summary.rmiName = RmiName_RequestIosInappBillingVerify;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3051 reads a single guid and passes it to RequestWeekRewardSend.
				case (Nettention.Proud.RmiID)3051:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestWeekRewardSend );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3051, RmiName_RequestWeekRewardSend, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3051;
							__before_rmi_summary.rmiName = RmiName_RequestWeekRewardSend;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestWeekRewardSend( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestWeekRewardSend);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3051;
							__after_rmi_summary.rmiName = RmiName_RequestWeekRewardSend;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3052 carries no arguments, so the handler gets only remote and the context,
				// and any trace text is empty.
				case (Nettention.Proud.RmiID)3052:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						core.PostCheckReadMessage( msg, RmiName_RequestOrderShopList );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3052, RmiName_RequestOrderShopList, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3052;
							__before_rmi_summary.rmiName = RmiName_RequestOrderShopList;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestOrderShopList( remote, __rmiContext );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestOrderShopList);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3052;
							__after_rmi_summary.rmiName = RmiName_RequestOrderShopList;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3053 reads a single guid and passes it to RequestMiniGameStart.
				case (Nettention.Proud.RmiID)3053:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestMiniGameStart );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3053, RmiName_RequestMiniGameStart, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3053;
							__before_rmi_summary.rmiName = RmiName_RequestMiniGameStart;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestMiniGameStart( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestMiniGameStart);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3053;
							__after_rmi_summary.rmiName = RmiName_RequestMiniGameStart;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3054 reads guid and the int hit_num. A trace for "g" and 12 is "g,12,".
				case (Nettention.Proud.RmiID)3054:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int hit_num;
						Nettention.Proud.Marshaler.Read(msg, out hit_num);
						core.PostCheckReadMessage( msg, RmiName_RequestMiniGameResuelt );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + hit_num.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3054, RmiName_RequestMiniGameResuelt, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3054;
							__before_rmi_summary.rmiName = RmiName_RequestMiniGameResuelt;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestMiniGameResuelt( remote, __rmiContext, guid, hit_num );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestMiniGameResuelt);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3054;
							__after_rmi_summary.rmiName = RmiName_RequestMiniGameResuelt;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3055 carries no arguments. Like 3046 and 3052, PostCheckReadMessage runs
				// straight after the ID.
				case (Nettention.Proud.RmiID)3055:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						core.PostCheckReadMessage( msg, RmiName_RequestOrderTime );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3055, RmiName_RequestOrderTime, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3055;
							__before_rmi_summary.rmiName = RmiName_RequestOrderTime;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestOrderTime( remote, __rmiContext );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestOrderTime);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3055;
							__after_rmi_summary.rmiName = RmiName_RequestOrderTime;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3056 reads a single guid and passes it to RequestMiniGameAD.
				case (Nettention.Proud.RmiID)3056:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						core.PostCheckReadMessage( msg, RmiName_RequestMiniGameAD );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3056, RmiName_RequestMiniGameAD, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3056;
							__before_rmi_summary.rmiName = RmiName_RequestMiniGameAD;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = RequestMiniGameAD( remote, __rmiContext, guid );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_RequestMiniGameAD);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3056;
							__after_rmi_summary.rmiName = RmiName_RequestMiniGameAD;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// ID 3057 reads guid, char_id and char_upgrade. Its reports use the string
				// "RequestCharacterLevel" held in RmiName_ReqeustCharacterLevel.
				case (Nettention.Proud.RmiID)3057:

					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.compressMode = pa.CompressMode;
						__rmiContext.encryptMode = pa.EncryptMode;
						string guid;
						Nettention.Proud.Marshaler.Read(msg, out guid);
						int char_id;
						Nettention.Proud.Marshaler.Read(msg, out char_id);
						int char_upgrade;
						Nettention.Proud.Marshaler.Read(msg, out char_upgrade);
						core.PostCheckReadMessage( msg, RmiName_ReqeustCharacterLevel );
						if (enableNotifyCallFromStub)
						{
							string __str = string.Empty;
							__str = __str + guid.ToString() + ",";
							__str = __str + char_id.ToString() + ",";
							__str = __str + char_upgrade.ToString() + ",";
							NotifyCallFromStub(Nettention.Proud.RmiID.RmiID_None + 3057, RmiName_ReqeustCharacterLevel, __str);}
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __before_rmi_summary = new Nettention.Proud.BeforeRmiSummary();
							__before_rmi_summary.rmiID = (Nettention.Proud.RmiID)3057;
							__before_rmi_summary.rmiName = RmiName_ReqeustCharacterLevel;
							__before_rmi_summary.hostID = remote;
							__before_rmi_summary.hostTag = hostTag;
							BeforeRmiInvocation(__before_rmi_summary);
						}
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
						bool __ret = ReqeustCharacterLevel( remote, __rmiContext, guid, char_id, char_upgrade );
						if(!__ret) core.ShowNotImplementedRmiWarning(RmiName_ReqeustCharacterLevel);
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __after_rmi_summary = new Nettention.Proud.AfterRmiSummary();
							__after_rmi_summary.rmiID = (Nettention.Proud.RmiID)3057;
							__after_rmi_summary.rmiName = RmiName_ReqeustCharacterLevel;
							__after_rmi_summary.hostID = remote;
							__after_rmi_summary.hostTag = hostTag;
							__after_rmi_summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__ticks;
							AfterRmiInvocation(__after_rmi_summary);
						}
						}

					break;

				// Any ID outside the cases above is rejected. Rewinding to the saved offset undoes
				// the ID read, so the message leaves this method unread.
				default:
					msg.ReadOffset = __msgOriginalOffset;
					return false;
			}

			// Reached only through a case's break, so true means the ID was recognized and its
			// arguments were read, whether or not the handler reported success.
			return true;
		}

		/// <summary>
		/// Returns Common.RmiIDList rather than building a list from the case labels. The IDs this
		/// stub reports come from that shared list, so an added or removed case must be matched
		/// there to keep the two consistent.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList
		{
			get
			{
				return Common.RmiIDList;
			}
		}

		/// <summary>
		/// Handler signatures follow, listed in name order rather than ID order. Each one begins
		/// with the sender's HostID and the per-call RmiContext, and its remaining parameters match
		/// the reads in its case one for one. A handler returns true when it handled the call.
		/// </summary>
		public delegate bool ReqeustCharacterLevelDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int char_id,int char_upgrade);
		public delegate bool ReqeustEquipDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int type,int item_id);
		public delegate bool ReqeustFollowBattleLobbyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string ut_guid);
		public delegate bool ReqeustFollowDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool ReqeustGiftListDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		public delegate bool ReqeustGiftSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int id,int message_id);
		public delegate bool ReqeustGunLevelDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int gun_id,int gun_upgrade);
		/// <summary>
		/// The only signature here whose single decoded parameter is a version string rather than a
		/// guid.
		/// </summary>
		public delegate bool ReqeustLoginCheckDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string ver);
		public delegate bool ReqeustOfferWallRewardDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int value);
		public delegate bool ReqeustPanelCheckDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string ut_guid);
		public delegate bool RequestAdMoneySendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestAdSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestBattleLobbyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		/// <summary>
		/// Same parameter list as RequestFollowBattleReadyDelegate. A method that fits one fits the
		/// other, but the two delegate types cannot be assigned to each other.
		/// </summary>
		public delegate bool RequestBattleReadyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int Ready,Nettention.Proud.HostID groupID,string Guid);
		/// <summary>
		/// The widest parameter list here along with RequestGostRegisterDelegate, seven decoded
		/// values each.
		/// </summary>
		public delegate bool RequestBattleResultDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string ut_guid,int Victory,int ghost,float rank_time,int old_victory,bool revenge);
		public delegate bool RequestBotBattleDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		public delegate bool RequestCamPaignResultDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int chapter,int c_level,int victory);
		public delegate bool RequestCamPaignStartDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int chapter);
		public delegate bool RequestCashShopDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int Shop_check);
		public delegate bool RequestCountryChangeDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string country);
		public delegate bool RequestCouponSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string coupon_id);
		public delegate bool RequestCrossShockRewardDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int count);
		public delegate bool RequestDestoryP2PGroupDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Nettention.Proud.HostID groupID);
		public delegate bool RequestFollowBattleReadyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int Ready,Nettention.Proud.HostID groupID,string Guid);
		public delegate bool RequestFollowBattleResultDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string ut_guid,int Victory);
		public delegate bool RequestFollowDeleteDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string f_guid);
		public delegate bool RequestFollowSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string u_guid,string f_name,bool check);
		public delegate bool RequestGoogleReviewCheckDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestGostBattleDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		public delegate bool RequestGostRegisterDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,float time1,float time2,float time3,float time4,float time5,float time6);
		public delegate bool RequestGostRegisterStartDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int again_check);
		public delegate bool RequestHomeGiftDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		/// <summary>
		/// userID here is a HostID decoded from the message, separate from the remote parameter
		/// before it.
		/// </summary>
		public delegate bool RequestHostUerDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Nettention.Proud.HostID userID,int GCheck,int error_id);
		/// <summary>
		/// The bool pay_check comes last, after the five strings, matching the read order of ID
		/// 3035.
		/// </summary>
		public delegate bool RequestInappBillingVerifyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string type,string purchase_data,string Product_id,string signature,bool pay_check);
		public delegate bool RequestIosInappBillingVerifyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string type,string receipt,string Product_id,bool pay_check);
		public delegate bool RequestLocalUserDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Name,int GunCheck,int GameId);
		public delegate bool RequestMiniGameADDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestMiniGameResueltDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int hit_num);
		public delegate bool RequestMiniGameStartDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestNaverInappBillingVerifyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string type,string purchase_data,string Product_id,string signature);
		/// <summary>
		/// No decoded parameters. ID 3052 carries nothing after its call ID.
		/// </summary>
		public delegate bool RequestOrderShopListDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool RequestOrderTimeDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool RequestQuestSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int quest_id);
		public delegate bool RequestRankListDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int toggle);
		/// <summary>
		/// groupID is the last parameter here, where the two battle-ready signatures take it
		/// second.
		/// </summary>
		public delegate bool RequestRevengeSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,int accept_check,Nettention.Proud.HostID groupID);
		public delegate bool RequestRevengeUsePointDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		/// <summary>
		/// No decoded parameters, matching ID 3046.
		/// </summary>
		public delegate bool RequestSeasonOffCheckDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext);
		public delegate bool RequestShopSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int shop_id);
		public delegate bool RequestStatResetDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
		public delegate bool RequestStatSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,int reload_speed,int aim_speed,int aim_size,int parts_speed);
		public delegate bool RequestTimeAttackResultDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,float time1,float time2,float time3,float time4);
		public delegate bool RequestTimeAttackStartDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid);
		/// <summary>
		/// Five string parameters, like RequestNaverInappBillingVerifyDelegate, but the third and
		/// fifth are named txid and signdata.
		/// </summary>
		public delegate bool RequestTstoreInappBillingVerifyDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid,string type,string txid,string Product_id,string signdata);
		public delegate bool RequestUserDataDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,bool pay_check);
		public delegate bool RequestUserLoginDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,string token,int mobile_check,bool pay_check);
		public delegate bool RequestUserRegisterDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string Guid,string Name,string country,bool pay_check);
		public delegate bool RequestWeekRewardSendDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string guid);
    }
}
