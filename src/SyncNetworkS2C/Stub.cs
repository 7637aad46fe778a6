/*
 * Turns incoming server-to-client ProudNet messages into calls on per-RMI handler delegates.
 * ProcessReceivedMessage reads an RmiID from the received message, picks the matching case among
 * IDs 4001 to 4052, reads that RMI's arguments in a fixed order and builds an RmiContext from the
 * packet. It then calls the public delegate field that carries the same name as the RMI. Around
 * that call it can emit a comma-separated text trace of the arguments and, when stub profiling is
 * on, pass Before and After summaries with elapsed milliseconds to BeforeRmiInvocation and
 * AfterRmiInvocation. Every handler field starts as a delegate that returns false, which makes the
 * stub report that RMI as not implemented until other code assigns a method.
 */
using Nettention.Proud;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SyncNetworkS2C
{
	/// <summary>
	/// ProudNet S2C
	/// </summary>
	class Stub : RmiStub
	{
		/// <summary>
		/// Names used in the not-implemented warning, the post-read check, the call trace and both
		/// profiling summaries. They are listed in ID order. ResponseLocalUser belongs to case
		/// 4001, each next constant belongs to the next ID, and ResponseCharacterLevel, the 52nd,
		/// belongs to 4052. Changing a value changes only the text in warnings, traces and
		/// summaries, not which case runs, because dispatch goes by the numeric RmiID.
		/// </summary>
		const string RmiName_ResponseLocalUser = "ResponseLocalUser";
		const string RmiName_ResponseUserLogin = "ResponseUserLogin";
		const string RmiName_ResponseUserData = "ResponseUserData";
		const string RmiName_ResponseResigterUserData = "ResponseResigterUserData";
		const string RmiName_ResponseBattleStart = "ResponseBattleStart";
		const string RmiName_ResponseBattleRobby = "ResponseBattleRobby";
		const string RmiName_ResponseGostRegisterStart = "ResponseGostRegisterStart";
		const string RmiName_ResponseBattleGostRegister = "ResponseBattleGostRegister";
		const string RmiName_ResponseGostBattle = "ResponseGostBattle";
		const string RmiName_ResponseBattleResult = "ResponseBattleResult";
		const string RmiName_ResponseTimeAttackStart = "ResponseTimeAttackStart";
		const string RmiName_ResponseTimeAttackResult = "ResponseTimeAttackResult";
		const string RmiName_ResponseCamPaignStart = "ResponseCamPaignStart";
		const string RmiName_ResponseCamPaignResult = "ResponseCamPaignResult";
		const string RmiName_ResponseHomeGift = "ResponseHomeGift";
		const string RmiName_ResponseEquip = "ResponseEquip";
		const string RmiName_ResponseGiftList = "ResponseGiftList";
		const string RmiName_ResponseGiftSend = "ResponseGiftSend";
		const string RmiName_ResponseQuestSend = "ResponseQuestSend";
		const string RmiName_ResponseStatSend = "ResponseStatSend";
		const string RmiName_ResponseShopSend = "ResponseShopSend";
		const string RmiName_ResponseRevengeSend = "ResponseRevengeSend";
		const string RmiName_ResponseFollowSend = "ResponseFollowSend";
		const string RmiName_ResponseFollowDelete = "ResponseFollowDelete";
		const string RmiName_ResponseFollow = "ResponseFollow";
		const string RmiName_ResponseFollowBattleLobby = "ResponseFollowBattleLobby";
		const string RmiName_ResponseFollowBattleReady = "ResponseFollowBattleReady";
		const string RmiName_ResponseFollowBattleResult = "ResponseFollowBattleResult";
		const string RmiName_ResponseAdSend = "ResponseAdSend";
		const string RmiName_ResponseRankList = "ResponseRankList";
		const string RmiName_ResponseStatReset = "ResponseStatReset";
		const string RmiName_ResponseInappBillingVerify = "ResponseInappBillingVerify";
		const string RmiName_ResponseCouponSend = "ResponseCouponSend";
		const string RmiName_ResponseGoogleReviewCheck = "ResponseGoogleReviewCheck";
		const string RmiName_ResponseCrossShockReward = "ResponseCrossShockReward";
		const string RmiName_ResponseNaverInappBillingVerify = "ResponseNaverInappBillingVerify";
		const string RmiName_ResponseTstoreInappBillingVerify = "ResponseTstoreInappBillingVerify";
		const string RmiName_ResponseCountryChange = "ResponseCountryChange";
		const string RmiName_ResponseOfferWallReward = "ResponseOfferWallReward";
		const string RmiName_ResponseLoginCheck = "ResponseLoginCheck";
		const string RmiName_ResponseSeasonOffCheck = "ResponseSeasonOffCheck";
		const string RmiName_ResponsePanelCheck = "ResponsePanelCheck";
		const string RmiName_ResponseGunLevel = "ResponseGunLevel";
		const string RmiName_ResponseAdMoneySend = "ResponseAdMoneySend";
		const string RmiName_ResponseIosInappBillingVerify = "ResponseIosInappBillingVerify";
		const string RmiName_ResponseWeekRewardSend = "ResponseWeekRewardSend";
		const string RmiName_ResponseOrderShopList = "ResponseOrderShopList";
		const string RmiName_ResponseMiniGameStart = "ResponseMiniGameStart";
		const string RmiName_ResponseMiniGameResult = "ResponseMiniGameResult";
		const string RmiName_ResponseOrderTime = "ResponseOrderTime";
		const string RmiName_ResponseMiniGameAD = "ResponseMiniGameAD";
		const string RmiName_ResponseCharacterLevel = "ResponseCharacterLevel";
		/// <summary>
		/// Alias for the name of the lowest ID handled here, 4001. It adds no case of its own and
		/// reuses the same string.
		/// </summary>
		const string RmiName_First = RmiName_ResponseLocalUser;

		/// <summary>
		/// RMI 호출 후 행동을 정의하는 delegate를 담습니다.
		/// </summary>
		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate (AfterRmiSummary summary) { };

		/// <summary>
		/// RMI 호출 전 행동을 정의하는 delegate를 담습니다.
		/// </summary>
		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate (BeforeRmiSummary summary) { };

		/// <summary>
		/// ResponseLocalUserDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseLocalUserDelegate ResponseLocalUser = delegate (HostID remote, RmiContext rmiContext, String Name, Int32 GunCheck, Int32 GameId, Int32 error_id) { return false; };

		/// <summary>
		/// ResponseUserLoginDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseUserLoginDelegate ResponseUserLogin = delegate (HostID remote, RmiContext rmiContext, Int32 check, Int32 error_id, String Ver, Dictionary<int, CRemoteNoticeData_S> notice_list, Boolean ios_check, String Guid) { return false; };

		/// <summary>
		/// ResponseUserDataDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseUserDataDelegate ResponseUserData = delegate (HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserData_S> user, Int32 error_id, List<Int32> chapter, List<Int32> chapter_level, List<Int32> chapter_rank, Dictionary<int, CRemoteCharacterData_S> character_list, List<Int32> icon_list, List<Int32> quest_list, Int32 google_check, Int32 rank_reward_time, Dictionary<int, CRemoteGunData_S> gun_list, Int32 c_reward, Int32 c_current, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 shop_time, Boolean bHotTime) { return false; };

		/// <summary>
		/// ResponseResigterUserDataDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseResigterUserDataDelegate ResponseResigterUserData = delegate (HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserData_S> user, Int32 error_id, List<Int32> chapter, List<Int32> chapter_level, List<Int32> chapter_rank, Dictionary<int, CRemoteCharacterData_S> character_list, List<Int32> icon_list, List<Int32> quest_list, Int32 google_check, Int32 rank_reward_time, Dictionary<int, CRemoteGunData_S> gun_list, Int32 c_reward, Int32 c_current, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 shop_time, Boolean bHotTime) { return false; };

		/// <summary>
		/// ResponseBattleStartDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseBattleStartDelegate ResponseBattleStart = delegate (HostID remote, RmiContext rmiContext, Int32 Start, Int32 point) { return false; };

		/// <summary>
		/// ResponseBattleRobbyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseBattleRobbyDelegate ResponseBattleRobby = delegate (HostID remote, RmiContext rmiContext, String ut_guid, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseGostRegisterStartDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGostRegisterStartDelegate ResponseGostRegisterStart = delegate (HostID remote, RmiContext rmiContext, Int32 money, Int32 gun_level, Int32 char_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseBattleGostRegisterDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseBattleGostRegisterDelegate ResponseBattleGostRegister = delegate (HostID remote, RmiContext rmiContext, Int32 register_check) { return false; };

		/// <summary>
		/// ResponseGostBattleDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGostBattleDelegate ResponseGostBattle = delegate (HostID remote, RmiContext rmiContext, String ugt_guid, String name, Int32 win_sum, float time1, float time2, float time3, float time4, float time5, float time6, Int32 gun, Int32 character, Int32 rank_point, String rank, Int32 point_sum, Int32 item_id, CRemoteStatData_S StatData, String country, Int32 gun_level, Int32 char_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseBattleResultDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseBattleResultDelegate ResponseBattleResult = delegate (HostID remote, RmiContext rmiContext, Int32 win_sum, Int32 lose_sum, Int32 rank_point, String rank_title, Int32 money, Int32 win_consecutive, Int32 action_point, Boolean bHotTime) { return false; };

		/// <summary>
		/// ResponseTimeAttackStartDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseTimeAttackStartDelegate ResponseTimeAttackStart = delegate (HostID remote, RmiContext rmiContext, Int32 action_point, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseTimeAttackResultDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseTimeAttackResultDelegate ResponseTimeAttackResult = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCamPaignStartDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCamPaignStartDelegate ResponseCamPaignStart = delegate (HostID remote, RmiContext rmiContext, Int32 action_point, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCamPaignResultDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCamPaignResultDelegate ResponseCamPaignResult = delegate (HostID remote, RmiContext rmiContext, Int32 gold, Int32 level, float campaign_rank, Int32 prob_index, Dictionary<int, CRemoteProbData_S> PropData, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseHomeGiftDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseHomeGiftDelegate ResponseHomeGift = delegate (HostID remote, RmiContext rmiContext, Int32 gift_id, Int32 type) { return false; };

		/// <summary>
		/// ResponseEquipDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseEquipDelegate ResponseEquip = delegate (HostID remote, RmiContext rmiContext, Int32 type, Int32 item_id, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseGiftListDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGiftListDelegate ResponseGiftList = delegate (HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteGiftData_S> gift_list, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseGiftSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGiftSendDelegate ResponseGiftSend = delegate (HostID remote, RmiContext rmiContext, Int32 message_id, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseQuestSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseQuestSendDelegate ResponseQuestSend = delegate (HostID remote, RmiContext rmiContext, Int32 quest_id, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseStatSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseStatSendDelegate ResponseStatSend = delegate (HostID remote, RmiContext rmiContext, Int32 reload_speed, Int32 aim_speed, Int32 aim_size, Int32 parts_speed, Int32 stat_sum, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseShopSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseShopSendDelegate ResponseShopSend = delegate (HostID remote, RmiContext rmiContext, Int32 shop_id, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseRevengeSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseRevengeSendDelegate ResponseRevengeSend = delegate (HostID remote, RmiContext rmiContext, Int32 accept_check, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseFollowSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowSendDelegate ResponseFollowSend = delegate (HostID remote, RmiContext rmiContext, CRemoteUserFollow_S follow, String f_name, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseFollowDeleteDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowDeleteDelegate ResponseFollowDelete = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseFollowDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowDelegate ResponseFollow = delegate (HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserFollow_S> follow, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseFollowBattleLobbyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowBattleLobbyDelegate ResponseFollowBattleLobby = delegate (HostID remote, RmiContext rmiContext, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseFollowBattleReadyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowBattleReadyDelegate ResponseFollowBattleReady = delegate (HostID remote, RmiContext rmiContext, Int32 Start, Int32 point) { return false; };

		/// <summary>
		/// ResponseFollowBattleResultDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseFollowBattleResultDelegate ResponseFollowBattleResult = delegate (HostID remote, RmiContext rmiContext, Int32 win_sum, Int32 lose_sum, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseAdSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseAdSendDelegate ResponseAdSend = delegate (HostID remote, RmiContext rmiContext, Int32 point, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseRankListDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseRankListDelegate ResponseRankList = delegate (HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserRanking_S> rank_list, Int32 sum_rank, Int32 rank_time, Int32 toggle, Int32 user_old_number, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseStatResetDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseStatResetDelegate ResponseStatReset = delegate (HostID remote, RmiContext rmiContext, Int32 reload_speed, Int32 aim_speed, Int32 aim_size, Int32 parts_speed, Int32 stat_point, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseInappBillingVerifyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseInappBillingVerifyDelegate ResponseInappBillingVerify = delegate (HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCouponSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCouponSendDelegate ResponseCouponSend = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseGoogleReviewCheckDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGoogleReviewCheckDelegate ResponseGoogleReviewCheck = delegate (HostID remote, RmiContext rmiContext, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCrossShockRewardDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCrossShockRewardDelegate ResponseCrossShockReward = delegate (HostID remote, RmiContext rmiContext, Int32 cash, Int32 plus_cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseNaverInappBillingVerifyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseNaverInappBillingVerifyDelegate ResponseNaverInappBillingVerify = delegate (HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseTstoreInappBillingVerifyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseTstoreInappBillingVerifyDelegate ResponseTstoreInappBillingVerify = delegate (HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCountryChangeDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCountryChangeDelegate ResponseCountryChange = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseOfferWallRewardDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseOfferWallRewardDelegate ResponseOfferWallReward = delegate (HostID remote, RmiContext rmiContext, Int32 cash, Int32 plus_cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseLoginCheckDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseLoginCheckDelegate ResponseLoginCheck = delegate (HostID remote, RmiContext rmiContext, String Ver, Int32 server_check, String server_ip, Int32 server_port) { return false; };

		/// <summary>
		/// ResponseSeasonOffCheckDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseSeasonOffCheckDelegate ResponseSeasonOffCheck = delegate (HostID remote, RmiContext rmiContext, Boolean off_check) { return false; };

		/// <summary>
		/// ResponsePanelCheckDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponsePanelCheckDelegate ResponsePanelCheck = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseGunLevelDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseGunLevelDelegate ResponseGunLevel = delegate (HostID remote, RmiContext rmiContext, Int32 money, Int32 gun_level, Int32 gun_id, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseAdMoneySendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseAdMoneySendDelegate ResponseAdMoneySend = delegate (HostID remote, RmiContext rmiContext, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseIosInappBillingVerifyDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseIosInappBillingVerifyDelegate ResponseIosInappBillingVerify = delegate (HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseWeekRewardSendDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseWeekRewardSendDelegate ResponseWeekRewardSend = delegate (HostID remote, RmiContext rmiContext, Int32 week_reward, Int32 week_current, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseOrderShopListDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseOrderShopListDelegate ResponseOrderShopList = delegate (HostID remote, RmiContext rmiContext, Int32 shop_id, Int32 shop_time, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseMiniGameStartDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseMiniGameStartDelegate ResponseMiniGameStart = delegate (HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, List<int> hit_list, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseMiniGameResultDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseMiniGameResultDelegate ResponseMiniGameResult = delegate (HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseOrderTimeDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseOrderTimeDelegate ResponseOrderTime = delegate (HostID remote, RmiContext rmiContext, Int32 order_time, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseMiniGameADDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseMiniGameADDelegate ResponseMiniGameAD = delegate (HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, List<int> hit_list, Int32 error_code) { return false; };

		/// <summary>
		/// ResponseCharacterLevelDelegate 에 담을 target function을 설정하십시오.
		/// </summary>
		public ResponseCharacterLevelDelegate ResponseCharacterLevel = delegate (HostID remote, RmiContext rmiContext, Int32 money, Int32 char_level, Int32 char_id, Int32 error_code) { return false; };

		/// <summary>
		/// Dispatches one received message. It returns true as soon as an ID from 4001 to 4052 is
		/// recognised, whatever the handler returns. It returns false when the ID cannot be read or
		/// matches no case. Reading starts at the message's current offset, which has to sit on the
		/// RMI ID for the switch to see the right value. hostTag is not inspected here; it is
		/// copied into the RmiContext and into both profiling summaries.
		/// </summary>
		public override Boolean ProcessReceivedMessage(ReceivedMessage pa, Object hostTag)
		{
			// Read once and reused as the handler's first argument and as hostID in both
			// summaries. rmiContext.sentFrom is filled from pa.RemoteHostID separately in each
			// case.
			HostID remote = pa.RemoteHostID;
			// A message without a sender ID only raises a warning and is not rejected. Execution
			// falls through to dispatch, and the handler then receives HostID_None as remote.
			if (remote == HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			// Every Read below goes through this one message object, so each read moves a shared
			// offset forward. The cases rely on that cursor stepping from field to field in order.
			Message pablo = pa.ReadOnlyMessage;
			// Records the offset before the RMI ID is read. The no-match path at the end writes it
			// back, so a caller that gets false finds the message where it handed it over.
			int bodySize = pablo.ReadOffset;

			// The out read below overwrites this 0; the value it leaves decides which case the
			// switch takes.
			RmiID rmiID = 0;
			// If the ID cannot be read, the method returns false at once. This early return does
			// not pass through the offset restore at the end of the method.
			if (!pablo.Read(out rmiID))
				return false;

			// One case per RMI, with IDs 4001 to 4052 and no gaps. Each case runs the same steps
			// in the same order: build the context, read the arguments, run the post-read check,
			// build the optional trace, send the optional Before summary, call the handler under a
			// timer, warn if it returns false, send the optional After summary, and return true.
			// Adding an RMI takes a name constant, a delegate type, a handler field and a case of
			// this shape.
			switch (rmiID)
			{
				// ResponseLocalUser reads a string followed by three Int32 values. Its trailing
				// code is named error_id, as in 4002 to 4004. The later cases that carry a code
				// call it error_code.
				case (RmiID)4001:
					{
						// A new RmiContext is made for each call, so a handler that keeps the
						// reference does not see it change when the next message arrives. Its five
						// fields copy the packet's sender, relay flag, the hostTag argument, the
						// encryption mode and the compression mode.
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String Name;
						// Arguments are read in the order the sender wrote them. Each
						// Marshaler.Read overload is chosen by the type of its out variable.
						// Swapping two reads would hand one field's bytes to another; for example,
						// reading GunCheck before Name would parse the start of the string as an
						// Int32 and shift every later field.
						Marshaler.Read(pablo, out Name);
						Int32 GunCheck;
						Marshaler.Read(pablo, out GunCheck);
						Int32 GameId;
						Marshaler.Read(pablo, out GameId);
						Int32 error_id;
						Marshaler.Read(pablo, out error_id);

						// Runs after the last argument is read, so whatever check core applies
						// sees the offset left by the final field. A read moved below this line
						// would fall outside that check.
						core.PostCheckReadMessage(pablo, RmiName_ResponseLocalUser);

						// The trace string is built only when enableNotifyCallFromStub is set, so
						// the concatenation costs nothing when tracing is off.
						if (enableNotifyCallFromStub)
						{
							// Each value is followed by a comma, including the last one. Name
							// "abc", GunCheck 1, GameId 42 and error_id 0 give "abc,1,42,0,".
							String __text = "";
							__text += Name.ToString() + ",";
							__text += GunCheck.ToString() + ",";
							__text += GameId.ToString() + ",";
							__text += error_id.ToString() + ",";

							// The trace carries the numeric ID and the name constant, the same
							// pair that the profiling summaries below record.
							NotifyCallFromStub((RmiID)4001, RmiName_ResponseLocalUser, __text);
						}

						// Summaries are created only when profiling is on. BeforeRmiInvocation is
						// called without a null check, so that field has to stay non-null while
						// profiling is enabled. The empty default delegate meets that condition.
						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4001;
							summary.rmiName = RmiName_ResponseLocalUser;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						// The timestamp is taken after the Before callback, so the callback's own
						// time is not counted. It is taken even when profiling is off, but the
						// difference is used only in the After summary.
						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The handler receives remote and rmiContext first, then the arguments in
						// the order they were read. The bool it returns decides only whether a
						// warning follows.
						bool ret = ResponseLocalUser(remote,rmiContext,Name,GunCheck,GameId,error_id);
						// A false result, including the one from the default field value, only
						// triggers a warning. The method still returns true below, so the message
						// counts as handled either way.
						if (ret == false)
						{
							// This warning runs before the After summary measures time, so its
							// cost falls inside the reported elapsed time.
							core.ShowNotImplementedRmiWarning(RmiName_ResponseLocalUser);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4001;
							summary.rmiName = RmiName_ResponseLocalUser;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							// The elapsed milliseconds span the handler call and any warning. A
							// start of 1000 and an end of 1012 report 12.
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						// true tells the caller that this stub recognised the ID, regardless of
						// ret.
						return true;
					}

				// ResponseUserLogin mixes types: Int32 check, Int32 error_id, string Ver, a
				// Dictionary<int, CRemoteNoticeData_S>, a Boolean and a string Guid. The
				// dictionary is the only non-primitive argument, so it is the only read here that
				// goes through Custom_Marshaler.
				case (RmiID)4002:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 check;
						Marshaler.Read(pablo, out check);
						Int32 error_id;
						Marshaler.Read(pablo, out error_id);
						String Ver;
						Marshaler.Read(pablo, out Ver);
						Dictionary<int, CRemoteNoticeData_S> notice_list;
						// In this file, collection and CRemote*_S values are read through
						// Custom_Marshaler, while primitives and strings are read through
						// ProudNet's Marshaler. A new argument would follow the same split.
						Custom_Marshaler.Read(pablo, out notice_list);
						Boolean ios_check;
						Marshaler.Read(pablo, out ios_check);
						String Guid;
						Marshaler.Read(pablo, out Guid);

						core.PostCheckReadMessage(pablo, RmiName_ResponseUserLogin);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += check.ToString() + ",";
							__text += error_id.ToString() + ",";
							__text += Ver.ToString() + ",";
							// Calling ToString on a Dictionary falls back to Object's default and
							// writes the type name, not the notices. The same holds for the List
							// and Dictionary arguments in later traces.
							__text += notice_list.ToString() + ",";
							// Boolean.ToString writes True or False, so an ios_check of false
							// appears as "False," in the trace.
							__text += ios_check.ToString() + ",";
							__text += Guid.ToString() + ",";

							NotifyCallFromStub((RmiID)4002, RmiName_ResponseUserLogin, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4002;
							summary.rmiName = RmiName_ResponseUserLogin;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseUserLogin(remote,rmiContext,check,error_id,Ver,notice_list,ios_check,Guid);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseUserLogin);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4002;
							summary.rmiName = RmiName_ResponseUserLogin;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseUserData reads sixteen arguments. Nine go through Custom_Marshaler: four
				// dictionaries (user, character_list, gun_list, shop_order) and five Int32 lists
				// (chapter, chapter_level, chapter_rank, icon_list, quest_list). Seven go through
				// Marshaler: six Int32 values and the Boolean bHotTime. The argument list and read
				// order are the same as in case 4004; only the ID, the name constant and the
				// handler field differ.
				case (RmiID)4003:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Dictionary<int, CRemoteUserData_S> user;
						Custom_Marshaler.Read(pablo, out user);
						Int32 error_id;
						Marshaler.Read(pablo, out error_id);
						List<Int32> chapter;
						// The three chapter lists are read back to back as separate lists. Nothing
						// here compares their lengths before they reach the handler.
						Custom_Marshaler.Read(pablo, out chapter);
						List<Int32> chapter_level;
						Custom_Marshaler.Read(pablo, out chapter_level);
						List<Int32> chapter_rank;
						Custom_Marshaler.Read(pablo, out chapter_rank);
						Dictionary<int, CRemoteCharacterData_S> character_list;
						Custom_Marshaler.Read(pablo, out character_list);
						List<Int32> icon_list;
						Custom_Marshaler.Read(pablo, out icon_list);
						List<Int32> quest_list;
						Custom_Marshaler.Read(pablo, out quest_list);
						Int32 google_check;
						Marshaler.Read(pablo, out google_check);
						Int32 rank_reward_time;
						Marshaler.Read(pablo, out rank_reward_time);
						Dictionary<int, CRemoteGunData_S> gun_list;
						Custom_Marshaler.Read(pablo, out gun_list);
						Int32 c_reward;
						Marshaler.Read(pablo, out c_reward);
						Int32 c_current;
						Marshaler.Read(pablo, out c_current);
						Dictionary<int, CRemoteOrderShopData_S> shop_order;
						Custom_Marshaler.Read(pablo, out shop_order);
						Int32 shop_time;
						Marshaler.Read(pablo, out shop_time);
						Boolean bHotTime;
						// bHotTime is the last field read. 4010's ResponseBattleResult also ends
						// with a Boolean of the same name.
						Marshaler.Read(pablo, out bHotTime);

						core.PostCheckReadMessage(pablo, RmiName_ResponseUserData);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += user.ToString() + ",";
							__text += error_id.ToString() + ",";
							__text += chapter.ToString() + ",";
							__text += chapter_level.ToString() + ",";
							__text += chapter_rank.ToString() + ",";
							__text += character_list.ToString() + ",";
							__text += icon_list.ToString() + ",";
							__text += quest_list.ToString() + ",";
							__text += google_check.ToString() + ",";
							__text += rank_reward_time.ToString() + ",";
							__text += gun_list.ToString() + ",";
							__text += c_reward.ToString() + ",";
							__text += c_current.ToString() + ",";
							__text += shop_order.ToString() + ",";
							__text += shop_time.ToString() + ",";
							__text += bHotTime.ToString() + ",";

							NotifyCallFromStub((RmiID)4003, RmiName_ResponseUserData, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4003;
							summary.rmiName = RmiName_ResponseUserData;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The call passes all sixteen values in read order. A field added to the
						// payload needs a slot in the reads, the trace, this call and
						// ResponseUserDataDelegate, all at the same position.
						bool ret = ResponseUserData(remote,rmiContext,user,error_id,chapter,chapter_level,chapter_rank,character_list,icon_list,quest_list,google_check,rank_reward_time,gun_list,c_reward,c_current,shop_order,shop_time,bHotTime);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseUserData);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4003;
							summary.rmiName = RmiName_ResponseUserData;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// Case 4004 reads the same sixteen arguments in the same order as 4003 but
				// delivers them to ResponseResigterUserData. That field's delegate type is
				// distinct from ResponseUserDataDelegate even though the signatures match. One
				// method can be assigned to both fields, but a delegate instance of one type
				// cannot be stored in the other.
				case (RmiID)4004:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Dictionary<int, CRemoteUserData_S> user;
						Custom_Marshaler.Read(pablo, out user);
						Int32 error_id;
						Marshaler.Read(pablo, out error_id);
						List<Int32> chapter;
						Custom_Marshaler.Read(pablo, out chapter);
						List<Int32> chapter_level;
						Custom_Marshaler.Read(pablo, out chapter_level);
						List<Int32> chapter_rank;
						Custom_Marshaler.Read(pablo, out chapter_rank);
						Dictionary<int, CRemoteCharacterData_S> character_list;
						Custom_Marshaler.Read(pablo, out character_list);
						List<Int32> icon_list;
						Custom_Marshaler.Read(pablo, out icon_list);
						List<Int32> quest_list;
						Custom_Marshaler.Read(pablo, out quest_list);
						Int32 google_check;
						Marshaler.Read(pablo, out google_check);
						Int32 rank_reward_time;
						Marshaler.Read(pablo, out rank_reward_time);
						Dictionary<int, CRemoteGunData_S> gun_list;
						Custom_Marshaler.Read(pablo, out gun_list);
						Int32 c_reward;
						Marshaler.Read(pablo, out c_reward);
						Int32 c_current;
						Marshaler.Read(pablo, out c_current);
						Dictionary<int, CRemoteOrderShopData_S> shop_order;
						Custom_Marshaler.Read(pablo, out shop_order);
						Int32 shop_time;
						Marshaler.Read(pablo, out shop_time);
						Boolean bHotTime;
						Marshaler.Read(pablo, out bHotTime);

						core.PostCheckReadMessage(pablo, RmiName_ResponseResigterUserData);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += user.ToString() + ",";
							__text += error_id.ToString() + ",";
							__text += chapter.ToString() + ",";
							__text += chapter_level.ToString() + ",";
							__text += chapter_rank.ToString() + ",";
							__text += character_list.ToString() + ",";
							__text += icon_list.ToString() + ",";
							__text += quest_list.ToString() + ",";
							__text += google_check.ToString() + ",";
							__text += rank_reward_time.ToString() + ",";
							__text += gun_list.ToString() + ",";
							__text += c_reward.ToString() + ",";
							__text += c_current.ToString() + ",";
							__text += shop_order.ToString() + ",";
							__text += shop_time.ToString() + ",";
							__text += bHotTime.ToString() + ",";

							NotifyCallFromStub((RmiID)4004, RmiName_ResponseResigterUserData, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4004;
							summary.rmiName = RmiName_ResponseResigterUserData;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// Apart from the field it calls and the name it warns with, this call is
						// the same as the one in case 4003.
						bool ret = ResponseResigterUserData(remote,rmiContext,user,error_id,chapter,chapter_level,chapter_rank,character_list,icon_list,quest_list,google_check,rank_reward_time,gun_list,c_reward,c_current,shop_order,shop_time,bHotTime);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseResigterUserData);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4004;
							summary.rmiName = RmiName_ResponseResigterUserData;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseBattleStart reads two Int32 values, Start and point. Case 4027 reads the
				// same two names in the same order. With Start 1 and point 30 the trace is
				// "1,30,".
				case (RmiID)4005:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 Start;
						Marshaler.Read(pablo, out Start);
						Int32 point;
						Marshaler.Read(pablo, out point);

						core.PostCheckReadMessage(pablo, RmiName_ResponseBattleStart);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += Start.ToString() + ",";
							__text += point.ToString() + ",";

							NotifyCallFromStub((RmiID)4005, RmiName_ResponseBattleStart, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4005;
							summary.rmiName = RmiName_ResponseBattleStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseBattleStart(remote,rmiContext,Start,point);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseBattleStart);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4005;
							summary.rmiName = RmiName_ResponseBattleStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseBattleRobby reads a string, a CRemoteStatData_S through
				// Custom_Marshaler, then gun_level and error_code. The stat record sits between
				// the string and the integers, so its read has to consume exactly its own bytes
				// for gun_level to line up.
				case (RmiID)4006:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String ut_guid;
						Marshaler.Read(pablo, out ut_guid);
						CRemoteStatData_S StatData;
						Custom_Marshaler.Read(pablo, out StatData);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseBattleRobby);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += ut_guid.ToString() + ",";
							// The text for StatData comes from CRemoteStatData_S.ToString,
							// whatever that type defines it to produce.
							__text += StatData.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4006, RmiName_ResponseBattleRobby, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4006;
							summary.rmiName = RmiName_ResponseBattleRobby;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseBattleRobby(remote,rmiContext,ut_guid,StatData,gun_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseBattleRobby);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4006;
							summary.rmiName = RmiName_ResponseBattleRobby;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGostRegisterStart reads four Int32 values: money, gun_level, char_level
				// and error_code. There is no collection or record, so the trace shows every
				// number. For example, 500, 3, 2 and 0 give "500,3,2,0,".
				case (RmiID)4007:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 char_level;
						Marshaler.Read(pablo, out char_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGostRegisterStart);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += money.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += char_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4007, RmiName_ResponseGostRegisterStart, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4007;
							summary.rmiName = RmiName_ResponseGostRegisterStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseGostRegisterStart(remote,rmiContext,money,gun_level,char_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGostRegisterStart);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4007;
							summary.rmiName = RmiName_ResponseGostRegisterStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseBattleGostRegister carries a single Int32, register_check, and no error
				// code. The handler receives only remote, rmiContext and that value.
				case (RmiID)4008:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 register_check;
						Marshaler.Read(pablo, out register_check);

						core.PostCheckReadMessage(pablo, RmiName_ResponseBattleGostRegister);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += register_check.ToString() + ",";

							NotifyCallFromStub((RmiID)4008, RmiName_ResponseBattleGostRegister, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4008;
							summary.rmiName = RmiName_ResponseBattleGostRegister;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseBattleGostRegister(remote,rmiContext,register_check);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseBattleGostRegister);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4008;
							summary.rmiName = RmiName_ResponseBattleGostRegister;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGostBattle is the widest RMI here, with twenty arguments read in this
				// exact sequence: two strings, one Int32, six floats (time1 to time6), three
				// Int32, the string rank, two Int32, a CRemoteStatData_S, the string country, and
				// three Int32. A field added to the payload needs a matching slot in the reads,
				// the trace, the call and ResponseGostBattleDelegate.
				case (RmiID)4009:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String ugt_guid;
						Marshaler.Read(pablo, out ugt_guid);
						String name;
						Marshaler.Read(pablo, out name);
						Int32 win_sum;
						Marshaler.Read(pablo, out win_sum);
						float time1;
						// time1 to time6 are single-precision floats read one at a time. They are
						// not gathered into an array, so each has its own parameter in the
						// handler.
						Marshaler.Read(pablo, out time1);
						float time2;
						Marshaler.Read(pablo, out time2);
						float time3;
						Marshaler.Read(pablo, out time3);
						float time4;
						Marshaler.Read(pablo, out time4);
						float time5;
						Marshaler.Read(pablo, out time5);
						float time6;
						Marshaler.Read(pablo, out time6);
						Int32 gun;
						Marshaler.Read(pablo, out gun);
						Int32 character;
						Marshaler.Read(pablo, out character);
						Int32 rank_point;
						Marshaler.Read(pablo, out rank_point);
						String rank;
						Marshaler.Read(pablo, out rank);
						Int32 point_sum;
						Marshaler.Read(pablo, out point_sum);
						Int32 item_id;
						Marshaler.Read(pablo, out item_id);
						CRemoteStatData_S StatData;
						Custom_Marshaler.Read(pablo, out StatData);
						String country;
						Marshaler.Read(pablo, out country);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 char_level;
						Marshaler.Read(pablo, out char_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGostBattle);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += ugt_guid.ToString() + ",";
							__text += name.ToString() + ",";
							__text += win_sum.ToString() + ",";
							// float.ToString follows the current culture. Under a culture with a
							// decimal comma, 1.5 is written as "1,5", using the same character
							// that separates fields in this trace.
							__text += time1.ToString() + ",";
							__text += time2.ToString() + ",";
							__text += time3.ToString() + ",";
							__text += time4.ToString() + ",";
							__text += time5.ToString() + ",";
							__text += time6.ToString() + ",";
							__text += gun.ToString() + ",";
							__text += character.ToString() + ",";
							__text += rank_point.ToString() + ",";
							__text += rank.ToString() + ",";
							__text += point_sum.ToString() + ",";
							__text += item_id.ToString() + ",";
							__text += StatData.ToString() + ",";
							__text += country.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += char_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4009, RmiName_ResponseGostBattle, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4009;
							summary.rmiName = RmiName_ResponseGostBattle;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The six times are passed as six separate positional arguments, so their
						// order here has to match the delegate's parameter order exactly.
						bool ret = ResponseGostBattle(remote,rmiContext,ugt_guid,name,win_sum,time1,time2,time3,time4,time5,time6,gun,character,rank_point,rank,point_sum,item_id,StatData,country,gun_level,char_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGostBattle);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4009;
							summary.rmiName = RmiName_ResponseGostBattle;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseBattleResult reads six Int32 values, one string and one Boolean. The
				// order is win_sum, lose_sum, rank_point, rank_title, money, win_consecutive,
				// action_point, bHotTime. rank_title is the fourth field, between rank_point and
				// money, so the integer reads on either side depend on the string read consuming
				// exactly its own bytes.
				case (RmiID)4010:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 win_sum;
						Marshaler.Read(pablo, out win_sum);
						Int32 lose_sum;
						Marshaler.Read(pablo, out lose_sum);
						Int32 rank_point;
						Marshaler.Read(pablo, out rank_point);
						String rank_title;
						Marshaler.Read(pablo, out rank_title);
						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 win_consecutive;
						Marshaler.Read(pablo, out win_consecutive);
						Int32 action_point;
						Marshaler.Read(pablo, out action_point);
						Boolean bHotTime;
						Marshaler.Read(pablo, out bHotTime);

						core.PostCheckReadMessage(pablo, RmiName_ResponseBattleResult);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += win_sum.ToString() + ",";
							__text += lose_sum.ToString() + ",";
							__text += rank_point.ToString() + ",";
							__text += rank_title.ToString() + ",";
							__text += money.ToString() + ",";
							__text += win_consecutive.ToString() + ",";
							__text += action_point.ToString() + ",";
							__text += bHotTime.ToString() + ",";

							NotifyCallFromStub((RmiID)4010, RmiName_ResponseBattleResult, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4010;
							summary.rmiName = RmiName_ResponseBattleResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseBattleResult(remote,rmiContext,win_sum,lose_sum,rank_point,rank_title,money,win_consecutive,action_point,bHotTime);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseBattleResult);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4010;
							summary.rmiName = RmiName_ResponseBattleResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseTimeAttackStart reads action_point, a CRemoteStatData_S, gun_level and
				// error_code. Its reads and delegate signature match case 4013 exactly; the two
				// differ only by ID, name and handler field.
				case (RmiID)4011:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 action_point;
						Marshaler.Read(pablo, out action_point);
						CRemoteStatData_S StatData;
						Custom_Marshaler.Read(pablo, out StatData);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseTimeAttackStart);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += action_point.ToString() + ",";
							__text += StatData.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4011, RmiName_ResponseTimeAttackStart, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4011;
							summary.rmiName = RmiName_ResponseTimeAttackStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseTimeAttackStart(remote,rmiContext,action_point,StatData,gun_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseTimeAttackStart);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4011;
							summary.rmiName = RmiName_ResponseTimeAttackStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseTimeAttackResult carries only error_code. Cases 4024, 4033, 4038, 4042
				// and 4044 have the same one-Int32 layout, each with its own delegate type.
				case (RmiID)4012:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseTimeAttackResult);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4012, RmiName_ResponseTimeAttackResult, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4012;
							summary.rmiName = RmiName_ResponseTimeAttackResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseTimeAttackResult(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseTimeAttackResult);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4012;
							summary.rmiName = RmiName_ResponseTimeAttackResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCamPaignStart reads the same fields as 4011. Because the two delegate
				// signatures agree, one method can serve both when it is assigned to both fields.
				case (RmiID)4013:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 action_point;
						Marshaler.Read(pablo, out action_point);
						CRemoteStatData_S StatData;
						Custom_Marshaler.Read(pablo, out StatData);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCamPaignStart);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += action_point.ToString() + ",";
							__text += StatData.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4013, RmiName_ResponseCamPaignStart, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4013;
							summary.rmiName = RmiName_ResponseCamPaignStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseCamPaignStart(remote,rmiContext,action_point,StatData,gun_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCamPaignStart);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4013;
							summary.rmiName = RmiName_ResponseCamPaignStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCamPaignResult reads Int32 gold, Int32 level, float campaign_rank, Int32
				// prob_index, a Dictionary<int, CRemoteProbData_S> stored in PropData, then
				// error_code. campaign_rank is the only float outside case 4009, and its trace
				// text follows the same culture rule.
				case (RmiID)4014:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 gold;
						Marshaler.Read(pablo, out gold);
						Int32 level;
						Marshaler.Read(pablo, out level);
						float campaign_rank;
						Marshaler.Read(pablo, out campaign_rank);
						Int32 prob_index;
						Marshaler.Read(pablo, out prob_index);
						Dictionary<int, CRemoteProbData_S> PropData;
						Custom_Marshaler.Read(pablo, out PropData);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCamPaignResult);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += gold.ToString() + ",";
							__text += level.ToString() + ",";
							__text += campaign_rank.ToString() + ",";
							__text += prob_index.ToString() + ",";
							__text += PropData.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4014, RmiName_ResponseCamPaignResult, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4014;
							summary.rmiName = RmiName_ResponseCamPaignResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// PropData is passed on as the object that was read, so the handler gets
						// that dictionary itself.
						bool ret = ResponseCamPaignResult(remote,rmiContext,gold,level,campaign_rank,prob_index,PropData,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCamPaignResult);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4014;
							summary.rmiName = RmiName_ResponseCamPaignResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseHomeGift reads gift_id and then type, both Int32, and carries no error
				// code. gift_id 7 and type 2 trace as "7,2,".
				case (RmiID)4015:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 gift_id;
						Marshaler.Read(pablo, out gift_id);
						Int32 type;
						Marshaler.Read(pablo, out type);

						core.PostCheckReadMessage(pablo, RmiName_ResponseHomeGift);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += gift_id.ToString() + ",";
							__text += type.ToString() + ",";

							NotifyCallFromStub((RmiID)4015, RmiName_ResponseHomeGift, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4015;
							summary.rmiName = RmiName_ResponseHomeGift;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseHomeGift(remote,rmiContext,gift_id,type);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseHomeGift);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4015;
							summary.rmiName = RmiName_ResponseHomeGift;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseEquip reads three Int32 values in the order type, item_id, error_code,
				// and the handler receives them in the same order.
				case (RmiID)4016:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 type;
						Marshaler.Read(pablo, out type);
						Int32 item_id;
						Marshaler.Read(pablo, out item_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseEquip);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += type.ToString() + ",";
							__text += item_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4016, RmiName_ResponseEquip, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4016;
							summary.rmiName = RmiName_ResponseEquip;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseEquip(remote,rmiContext,type,item_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseEquip);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4016;
							summary.rmiName = RmiName_ResponseEquip;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGiftList reads a Dictionary<int, CRemoteGiftData_S> and then error_code.
				// The dictionary comes first, so error_code is read from wherever Custom_Marshaler
				// leaves the offset.
				case (RmiID)4017:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Dictionary<int, CRemoteGiftData_S> gift_list;
						Custom_Marshaler.Read(pablo, out gift_list);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGiftList);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += gift_list.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4017, RmiName_ResponseGiftList, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4017;
							summary.rmiName = RmiName_ResponseGiftList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseGiftList(remote,rmiContext,gift_list,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGiftList);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4017;
							summary.rmiName = RmiName_ResponseGiftList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGiftSend reads two Int32 values, message_id and error_code.
				case (RmiID)4018:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 message_id;
						Marshaler.Read(pablo, out message_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGiftSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += message_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4018, RmiName_ResponseGiftSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4018;
							summary.rmiName = RmiName_ResponseGiftSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseGiftSend(remote,rmiContext,message_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGiftSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4018;
							summary.rmiName = RmiName_ResponseGiftSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseQuestSend reads quest_id and then error_code. Cases 4018, 4021, 4022,
				// 4029 and 4034 share this layout of two Int32 values ending in error_code, but
				// each has its own delegate type and handler field.
				case (RmiID)4019:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 quest_id;
						Marshaler.Read(pablo, out quest_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseQuestSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += quest_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4019, RmiName_ResponseQuestSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4019;
							summary.rmiName = RmiName_ResponseQuestSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseQuestSend(remote,rmiContext,quest_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseQuestSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4019;
							summary.rmiName = RmiName_ResponseQuestSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseStatSend reads six Int32 values: the four stats reload_speed, aim_speed,
				// aim_size and parts_speed, then stat_sum, then error_code. Case 4031 opens with
				// the same four stats in the same order but follows them with stat_point and cash.
				case (RmiID)4020:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 reload_speed;
						Marshaler.Read(pablo, out reload_speed);
						Int32 aim_speed;
						Marshaler.Read(pablo, out aim_speed);
						Int32 aim_size;
						Marshaler.Read(pablo, out aim_size);
						Int32 parts_speed;
						Marshaler.Read(pablo, out parts_speed);
						Int32 stat_sum;
						Marshaler.Read(pablo, out stat_sum);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseStatSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += reload_speed.ToString() + ",";
							__text += aim_speed.ToString() + ",";
							__text += aim_size.ToString() + ",";
							__text += parts_speed.ToString() + ",";
							__text += stat_sum.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4020, RmiName_ResponseStatSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4020;
							summary.rmiName = RmiName_ResponseStatSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseStatSend(remote,rmiContext,reload_speed,aim_speed,aim_size,parts_speed,stat_sum,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseStatSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4020;
							summary.rmiName = RmiName_ResponseStatSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseShopSend reads shop_id and then error_code. Case 4047 also starts with
				// shop_id but reads shop_time before its error code.
				case (RmiID)4021:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 shop_id;
						Marshaler.Read(pablo, out shop_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseShopSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += shop_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4021, RmiName_ResponseShopSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4021;
							summary.rmiName = RmiName_ResponseShopSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseShopSend(remote,rmiContext,shop_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseShopSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4021;
							summary.rmiName = RmiName_ResponseShopSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseRevengeSend reads accept_check and then error_code, both Int32. A value
				// of 1 and 0 traces as "1,0,".
				case (RmiID)4022:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 accept_check;
						Marshaler.Read(pablo, out accept_check);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseRevengeSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += accept_check.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4022, RmiName_ResponseRevengeSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4022;
							summary.rmiName = RmiName_ResponseRevengeSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseRevengeSend(remote,rmiContext,accept_check,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseRevengeSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4022;
							summary.rmiName = RmiName_ResponseRevengeSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollowSend reads one CRemoteUserFollow_S record, a string f_name and
				// error_code. Case 4025 carries a dictionary of the same record type instead of a
				// single record, and has no name string.
				case (RmiID)4023:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						CRemoteUserFollow_S follow;
						Custom_Marshaler.Read(pablo, out follow);
						String f_name;
						Marshaler.Read(pablo, out f_name);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollowSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += follow.ToString() + ",";
							__text += f_name.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4023, RmiName_ResponseFollowSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4023;
							summary.rmiName = RmiName_ResponseFollowSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollowSend(remote,rmiContext,follow,f_name,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollowSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4023;
							summary.rmiName = RmiName_ResponseFollowSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollowDelete passes only error_code to the handler, besides remote and
				// rmiContext.
				case (RmiID)4024:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollowDelete);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4024, RmiName_ResponseFollowDelete, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4024;
							summary.rmiName = RmiName_ResponseFollowDelete;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollowDelete(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollowDelete);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4024;
							summary.rmiName = RmiName_ResponseFollowDelete;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollow reads a Dictionary<int, CRemoteUserFollow_S> and then error_code.
				// Its trace shows the dictionary's type name, not the entries.
				case (RmiID)4025:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Dictionary<int, CRemoteUserFollow_S> follow;
						Custom_Marshaler.Read(pablo, out follow);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollow);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += follow.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4025, RmiName_ResponseFollow, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4025;
							summary.rmiName = RmiName_ResponseFollow;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollow(remote,rmiContext,follow,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollow);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4025;
							summary.rmiName = RmiName_ResponseFollow;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollowBattleLobby reads a CRemoteStatData_S, gun_level and error_code.
				// This is the tail of 4011 and 4013 without their leading action_point, and the
				// tail of 4006 without its leading string.
				case (RmiID)4026:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						CRemoteStatData_S StatData;
						Custom_Marshaler.Read(pablo, out StatData);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollowBattleLobby);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += StatData.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4026, RmiName_ResponseFollowBattleLobby, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4026;
							summary.rmiName = RmiName_ResponseFollowBattleLobby;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollowBattleLobby(remote,rmiContext,StatData,gun_level,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollowBattleLobby);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4026;
							summary.rmiName = RmiName_ResponseFollowBattleLobby;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollowBattleReady reads Start and point in the same order as 4005.
				// ResponseFollowBattleReadyDelegate and ResponseBattleStartDelegate have identical
				// parameter lists.
				case (RmiID)4027:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 Start;
						Marshaler.Read(pablo, out Start);
						Int32 point;
						Marshaler.Read(pablo, out point);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollowBattleReady);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += Start.ToString() + ",";
							__text += point.ToString() + ",";

							NotifyCallFromStub((RmiID)4027, RmiName_ResponseFollowBattleReady, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4027;
							summary.rmiName = RmiName_ResponseFollowBattleReady;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollowBattleReady(remote,rmiContext,Start,point);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollowBattleReady);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4027;
							summary.rmiName = RmiName_ResponseFollowBattleReady;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseFollowBattleResult reads win_sum, lose_sum and error_code. Case 4010
				// starts with the same two counters but carries six more fields and no error code.
				case (RmiID)4028:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 win_sum;
						Marshaler.Read(pablo, out win_sum);
						Int32 lose_sum;
						Marshaler.Read(pablo, out lose_sum);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseFollowBattleResult);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += win_sum.ToString() + ",";
							__text += lose_sum.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4028, RmiName_ResponseFollowBattleResult, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4028;
							summary.rmiName = RmiName_ResponseFollowBattleResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseFollowBattleResult(remote,rmiContext,win_sum,lose_sum,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseFollowBattleResult);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4028;
							summary.rmiName = RmiName_ResponseFollowBattleResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseAdSend reads point and then error_code, both Int32. A point of 10 with
				// error_code 0 traces as "10,0,".
				case (RmiID)4029:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 point;
						Marshaler.Read(pablo, out point);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseAdSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += point.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4029, RmiName_ResponseAdSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4029;
							summary.rmiName = RmiName_ResponseAdSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseAdSend(remote,rmiContext,point,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseAdSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4029;
							summary.rmiName = RmiName_ResponseAdSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseRankList reads a Dictionary<int, CRemoteUserRanking_S> followed by five
				// Int32 values: sum_rank, rank_time, toggle, user_old_number and error_code. Only
				// the five integers appear readably in the trace; the dictionary shows up as its
				// type name.
				case (RmiID)4030:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Dictionary<int, CRemoteUserRanking_S> rank_list;
						Custom_Marshaler.Read(pablo, out rank_list);
						Int32 sum_rank;
						Marshaler.Read(pablo, out sum_rank);
						Int32 rank_time;
						Marshaler.Read(pablo, out rank_time);
						Int32 toggle;
						Marshaler.Read(pablo, out toggle);
						Int32 user_old_number;
						Marshaler.Read(pablo, out user_old_number);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseRankList);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += rank_list.ToString() + ",";
							__text += sum_rank.ToString() + ",";
							__text += rank_time.ToString() + ",";
							__text += toggle.ToString() + ",";
							__text += user_old_number.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4030, RmiName_ResponseRankList, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4030;
							summary.rmiName = RmiName_ResponseRankList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The ranking dictionary is passed as read; the five integers follow it in
						// read order.
						bool ret = ResponseRankList(remote,rmiContext,rank_list,sum_rank,rank_time,toggle,user_old_number,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseRankList);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4030;
							summary.rmiName = RmiName_ResponseRankList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseStatReset reads seven Int32 values. The four stats come in the same
				// order as in 4020, followed by stat_point, cash and error_code. Swapping any two
				// of these would still compile and run, because they share one type, so the read
				// order is the only thing that keeps the values in the right parameters.
				case (RmiID)4031:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 reload_speed;
						Marshaler.Read(pablo, out reload_speed);
						Int32 aim_speed;
						Marshaler.Read(pablo, out aim_speed);
						Int32 aim_size;
						Marshaler.Read(pablo, out aim_size);
						Int32 parts_speed;
						Marshaler.Read(pablo, out parts_speed);
						Int32 stat_point;
						Marshaler.Read(pablo, out stat_point);
						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseStatReset);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += reload_speed.ToString() + ",";
							__text += aim_speed.ToString() + ",";
							__text += aim_size.ToString() + ",";
							__text += parts_speed.ToString() + ",";
							__text += stat_point.ToString() + ",";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4031, RmiName_ResponseStatReset, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4031;
							summary.rmiName = RmiName_ResponseStatReset;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseStatReset(remote,rmiContext,reload_speed,aim_speed,aim_size,parts_speed,stat_point,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseStatReset);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4031;
							summary.rmiName = RmiName_ResponseStatReset;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseInappBillingVerify reads a string product_id, cash and error_code. Cases
				// 4036, 4037 and 4045 read the identical three-field layout. Each has its own name
				// constant, delegate type and handler field, so handling all four the same way
				// means assigning a method to all four fields.
				case (RmiID)4032:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String product_id;
						Marshaler.Read(pablo, out product_id);
						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseInappBillingVerify);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += product_id.ToString() + ",";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4032, RmiName_ResponseInappBillingVerify, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4032;
							summary.rmiName = RmiName_ResponseInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseInappBillingVerify(remote,rmiContext,product_id,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseInappBillingVerify);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4032;
							summary.rmiName = RmiName_ResponseInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCouponSend carries only error_code, like 4012.
				case (RmiID)4033:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCouponSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4033, RmiName_ResponseCouponSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4033;
							summary.rmiName = RmiName_ResponseCouponSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseCouponSend(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCouponSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4033;
							summary.rmiName = RmiName_ResponseCouponSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGoogleReviewCheck reads cash and then error_code. Cases 4035 and 4039
				// read a plus_cash between those two.
				case (RmiID)4034:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGoogleReviewCheck);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4034, RmiName_ResponseGoogleReviewCheck, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4034;
							summary.rmiName = RmiName_ResponseGoogleReviewCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseGoogleReviewCheck(remote,rmiContext,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGoogleReviewCheck);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4034;
							summary.rmiName = RmiName_ResponseGoogleReviewCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCrossShockReward reads cash, plus_cash and error_code, the same layout
				// as 4039. With cash 100, plus_cash 20 and error_code 0 the trace is "100,20,0,".
				case (RmiID)4035:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 plus_cash;
						Marshaler.Read(pablo, out plus_cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCrossShockReward);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += cash.ToString() + ",";
							__text += plus_cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4035, RmiName_ResponseCrossShockReward, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4035;
							summary.rmiName = RmiName_ResponseCrossShockReward;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseCrossShockReward(remote,rmiContext,cash,plus_cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCrossShockReward);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4035;
							summary.rmiName = RmiName_ResponseCrossShockReward;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseNaverInappBillingVerify reads the same three fields as 4032 (product_id,
				// cash, error_code) under its own ID and handler.
				case (RmiID)4036:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String product_id;
						Marshaler.Read(pablo, out product_id);
						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseNaverInappBillingVerify);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += product_id.ToString() + ",";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4036, RmiName_ResponseNaverInappBillingVerify, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4036;
							summary.rmiName = RmiName_ResponseNaverInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseNaverInappBillingVerify(remote,rmiContext,product_id,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseNaverInappBillingVerify);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4036;
							summary.rmiName = RmiName_ResponseNaverInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseTstoreInappBillingVerify uses the same layout as 4032. A product_id of
				// "p1", cash 50 and error_code 0 trace as "p1,50,0,".
				case (RmiID)4037:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String product_id;
						Marshaler.Read(pablo, out product_id);
						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseTstoreInappBillingVerify);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += product_id.ToString() + ",";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4037, RmiName_ResponseTstoreInappBillingVerify, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4037;
							summary.rmiName = RmiName_ResponseTstoreInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseTstoreInappBillingVerify(remote,rmiContext,product_id,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseTstoreInappBillingVerify);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4037;
							summary.rmiName = RmiName_ResponseTstoreInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCountryChange carries only error_code.
				case (RmiID)4038:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCountryChange);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4038, RmiName_ResponseCountryChange, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4038;
							summary.rmiName = RmiName_ResponseCountryChange;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseCountryChange(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCountryChange);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4038;
							summary.rmiName = RmiName_ResponseCountryChange;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseOfferWallReward reads cash, plus_cash and error_code, in the same order
				// as 4035.
				case (RmiID)4039:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 plus_cash;
						Marshaler.Read(pablo, out plus_cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseOfferWallReward);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += cash.ToString() + ",";
							__text += plus_cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4039, RmiName_ResponseOfferWallReward, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4039;
							summary.rmiName = RmiName_ResponseOfferWallReward;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseOfferWallReward(remote,rmiContext,cash,plus_cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseOfferWallReward);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4039;
							summary.rmiName = RmiName_ResponseOfferWallReward;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseLoginCheck reads string Ver, Int32 server_check, string server_ip and
				// Int32 server_port, with no error code. Strings and integers alternate, and each
				// Marshaler.Read picks its overload from the out variable's type. Declaring
				// server_port as a string would select the string overload and misread the
				// remaining bytes.
				case (RmiID)4040:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String Ver;
						Marshaler.Read(pablo, out Ver);
						Int32 server_check;
						Marshaler.Read(pablo, out server_check);
						String server_ip;
						Marshaler.Read(pablo, out server_ip);
						Int32 server_port;
						Marshaler.Read(pablo, out server_port);

						core.PostCheckReadMessage(pablo, RmiName_ResponseLoginCheck);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += Ver.ToString() + ",";
							__text += server_check.ToString() + ",";
							__text += server_ip.ToString() + ",";
							__text += server_port.ToString() + ",";

							NotifyCallFromStub((RmiID)4040, RmiName_ResponseLoginCheck, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4040;
							summary.rmiName = RmiName_ResponseLoginCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The handler receives the two strings and two integers in read order,
						// with Ver first.
						bool ret = ResponseLoginCheck(remote,rmiContext,Ver,server_check,server_ip,server_port);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseLoginCheck);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4040;
							summary.rmiName = RmiName_ResponseLoginCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseSeasonOffCheck is the only RMI here whose sole argument is a Boolean,
				// off_check. Its trace is "True," or "False,".
				case (RmiID)4041:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Boolean off_check;
						Marshaler.Read(pablo, out off_check);

						core.PostCheckReadMessage(pablo, RmiName_ResponseSeasonOffCheck);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += off_check.ToString() + ",";

							NotifyCallFromStub((RmiID)4041, RmiName_ResponseSeasonOffCheck, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4041;
							summary.rmiName = RmiName_ResponseSeasonOffCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseSeasonOffCheck(remote,rmiContext,off_check);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseSeasonOffCheck);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4041;
							summary.rmiName = RmiName_ResponseSeasonOffCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponsePanelCheck carries only error_code.
				case (RmiID)4042:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponsePanelCheck);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4042, RmiName_ResponsePanelCheck, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4042;
							summary.rmiName = RmiName_ResponsePanelCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponsePanelCheck(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponsePanelCheck);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4042;
							summary.rmiName = RmiName_ResponsePanelCheck;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseGunLevel reads money, gun_level, gun_id and error_code. Case 4052 has
				// the same shape, with char_level and char_id in place of the gun fields.
				case (RmiID)4043:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 gun_level;
						Marshaler.Read(pablo, out gun_level);
						Int32 gun_id;
						Marshaler.Read(pablo, out gun_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseGunLevel);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += money.ToString() + ",";
							__text += gun_level.ToString() + ",";
							__text += gun_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4043, RmiName_ResponseGunLevel, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4043;
							summary.rmiName = RmiName_ResponseGunLevel;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseGunLevel(remote,rmiContext,money,gun_level,gun_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseGunLevel);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4043;
							summary.rmiName = RmiName_ResponseGunLevel;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseAdMoneySend carries only error_code.
				case (RmiID)4044:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseAdMoneySend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4044, RmiName_ResponseAdMoneySend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4044;
							summary.rmiName = RmiName_ResponseAdMoneySend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseAdMoneySend(remote,rmiContext,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseAdMoneySend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4044;
							summary.rmiName = RmiName_ResponseAdMoneySend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseIosInappBillingVerify reads the same product_id, cash and error_code
				// layout as 4032, 4036 and 4037.
				case (RmiID)4045:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						String product_id;
						Marshaler.Read(pablo, out product_id);
						Int32 cash;
						Marshaler.Read(pablo, out cash);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseIosInappBillingVerify);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += product_id.ToString() + ",";
							__text += cash.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4045, RmiName_ResponseIosInappBillingVerify, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4045;
							summary.rmiName = RmiName_ResponseIosInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseIosInappBillingVerify(remote,rmiContext,product_id,cash,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseIosInappBillingVerify);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4045;
							summary.rmiName = RmiName_ResponseIosInappBillingVerify;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseWeekRewardSend reads three Int32 values: week_reward, week_current and
				// error_code.
				case (RmiID)4046:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 week_reward;
						Marshaler.Read(pablo, out week_reward);
						Int32 week_current;
						Marshaler.Read(pablo, out week_current);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseWeekRewardSend);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += week_reward.ToString() + ",";
							__text += week_current.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4046, RmiName_ResponseWeekRewardSend, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4046;
							summary.rmiName = RmiName_ResponseWeekRewardSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseWeekRewardSend(remote,rmiContext,week_reward,week_current,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseWeekRewardSend);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4046;
							summary.rmiName = RmiName_ResponseWeekRewardSend;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseOrderShopList reads shop_id, shop_time and error_code, all Int32.
				case (RmiID)4047:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 shop_id;
						Marshaler.Read(pablo, out shop_id);
						Int32 shop_time;
						Marshaler.Read(pablo, out shop_time);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseOrderShopList);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += shop_id.ToString() + ",";
							__text += shop_time.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4047, RmiName_ResponseOrderShopList, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4047;
							summary.rmiName = RmiName_ResponseOrderShopList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseOrderShopList(remote,rmiContext,shop_id,shop_time,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseOrderShopList);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4047;
							summary.rmiName = RmiName_ResponseOrderShopList;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseMiniGameStart reads ticket, money, order, a List<Int32> hit_list through
				// Custom_Marshaler, and error_code. Case 4051 reads the identical layout; case
				// 4049 is the same without hit_list.
				case (RmiID)4048:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 ticket;
						Marshaler.Read(pablo, out ticket);
						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 order;
						Marshaler.Read(pablo, out order);
						List<Int32> hit_list;
						// The list sits between order and error_code, so the error code lines up
						// only if Custom_Marshaler consumes exactly the list's bytes.
						Custom_Marshaler.Read(pablo, out hit_list);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseMiniGameStart);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += ticket.ToString() + ",";
							__text += money.ToString() + ",";
							__text += order.ToString() + ",";
							__text += hit_list.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4048, RmiName_ResponseMiniGameStart, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4048;
							summary.rmiName = RmiName_ResponseMiniGameStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// hit_list goes to the handler as the list object that was read.
						bool ret = ResponseMiniGameStart(remote,rmiContext,ticket,money,order,hit_list,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseMiniGameStart);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4048;
							summary.rmiName = RmiName_ResponseMiniGameStart;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseMiniGameResult reads ticket, money, order and error_code: the fields of
				// 4048 without hit_list.
				case (RmiID)4049:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 ticket;
						Marshaler.Read(pablo, out ticket);
						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 order;
						Marshaler.Read(pablo, out order);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseMiniGameResult);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += ticket.ToString() + ",";
							__text += money.ToString() + ",";
							__text += order.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4049, RmiName_ResponseMiniGameResult, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4049;
							summary.rmiName = RmiName_ResponseMiniGameResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseMiniGameResult(remote,rmiContext,ticket,money,order,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseMiniGameResult);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4049;
							summary.rmiName = RmiName_ResponseMiniGameResult;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseOrderTime reads order_time, a Dictionary<int, CRemoteOrderShopData_S>
				// and error_code. The dictionary type is the same as the shop_order argument in
				// 4003 and 4004, read with the same Custom_Marshaler overload.
				case (RmiID)4050:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 order_time;
						Marshaler.Read(pablo, out order_time);
						Dictionary<int, CRemoteOrderShopData_S> shop_order;
						Custom_Marshaler.Read(pablo, out shop_order);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseOrderTime);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += order_time.ToString() + ",";
							__text += shop_order.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4050, RmiName_ResponseOrderTime, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4050;
							summary.rmiName = RmiName_ResponseOrderTime;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseOrderTime(remote,rmiContext,order_time,shop_order,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseOrderTime);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4050;
							summary.rmiName = RmiName_ResponseOrderTime;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseMiniGameAD reads the same fields as 4048. Its delegate declares hit_list
				// as List<int>, which is the same type as List<Int32> in C#.
				case (RmiID)4051:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 ticket;
						Marshaler.Read(pablo, out ticket);
						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 order;
						Marshaler.Read(pablo, out order);
						List<Int32> hit_list;
						Custom_Marshaler.Read(pablo, out hit_list);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseMiniGameAD);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += ticket.ToString() + ",";
							__text += money.ToString() + ",";
							__text += order.ToString() + ",";
							__text += hit_list.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4051, RmiName_ResponseMiniGameAD, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4051;
							summary.rmiName = RmiName_ResponseMiniGameAD;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						bool ret = ResponseMiniGameAD(remote,rmiContext,ticket,money,order,hit_list,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseMiniGameAD);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4051;
							summary.rmiName = RmiName_ResponseMiniGameAD;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}

				// ResponseCharacterLevel reads money, char_level, char_id and error_code. It is
				// the last case, so any ID above 4052 falls through to the restore below.
				case (RmiID)4052:
					{
						RmiContext rmiContext = new RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						rmiContext.encryptMode = pa.EncryptMode;
						rmiContext.compressMode = pa.CompressMode;

						Int32 money;
						Marshaler.Read(pablo, out money);
						Int32 char_level;
						Marshaler.Read(pablo, out char_level);
						Int32 char_id;
						Marshaler.Read(pablo, out char_id);
						Int32 error_code;
						Marshaler.Read(pablo, out error_code);

						core.PostCheckReadMessage(pablo, RmiName_ResponseCharacterLevel);

						if (enableNotifyCallFromStub)
						{
							String __text = "";
							__text += money.ToString() + ",";
							__text += char_level.ToString() + ",";
							__text += char_id.ToString() + ",";
							__text += error_code.ToString() + ",";

							NotifyCallFromStub((RmiID)4052, RmiName_ResponseCharacterLevel, __text);
						}

						if (enableStubProfiling)
						{
							BeforeRmiSummary summary = new BeforeRmiSummary();
							summary.rmiID = (RmiID)4052;
							summary.rmiName = RmiName_ResponseCharacterLevel;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							BeforeRmiInvocation(summary);
						}

						long __elapsedTime = PreciseCurrentTime.GetTimeMs();
						// The character fields are passed in read order, with money first.
						bool ret = ResponseCharacterLevel(remote,rmiContext,money,char_level,char_id,error_code);
						if (ret == false)
						{
							core.ShowNotImplementedRmiWarning(RmiName_ResponseCharacterLevel);
						}

						if (enableStubProfiling)
						{
							AfterRmiSummary summary = new AfterRmiSummary();
							summary.rmiID = (RmiID)4052;
							summary.rmiName = RmiName_ResponseCharacterLevel;
							summary.hostID = remote;
							summary.hostTag = hostTag;
							summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTime;
							AfterRmiInvocation(summary);
						}

						return true;
					}
			}

			// Reached only when the ID matched no case. The offset saved before the ID read is put
			// back, so the ID's bytes count as unread again; if the ID read moved the offset from
			// 10 to 12, it returns to 10.
			pablo.ReadOffset = bodySize;
			// false reports that this stub did not handle the message.
			return false;
		}

		/// <summary>
		/// Returns Common.RmiIDList, an array defined outside this class. Nothing here checks it
		/// against the 4001 to 4052 cases in the switch.
		/// </summary>
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }

		/// <summary>
		/// Handler signatures, listed alphabetically rather than by ID. Each one returns bool and
		/// takes HostID remote and RmiContext rmiContext first. A false return makes
		/// ProcessReceivedMessage log the not-implemented warning, but the message is still
		/// reported as handled.
		/// </summary>
		public delegate bool ResponseAdMoneySendDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseAdSendDelegate(HostID remote, RmiContext rmiContext, Int32 point, Int32 error_code);
		public delegate bool ResponseBattleGostRegisterDelegate(HostID remote, RmiContext rmiContext, Int32 register_check);
		/// <summary>
		/// The parameter order follows the reads in case 4010, with rank_title fourth and bHotTime
		/// last.
		/// </summary>
		public delegate bool ResponseBattleResultDelegate(HostID remote, RmiContext rmiContext, Int32 win_sum, Int32 lose_sum, Int32 rank_point, String rank_title, Int32 money, Int32 win_consecutive, Int32 action_point, Boolean bHotTime);
		public delegate bool ResponseBattleRobbyDelegate(HostID remote, RmiContext rmiContext, String ut_guid, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code);
		public delegate bool ResponseBattleStartDelegate(HostID remote, RmiContext rmiContext, Int32 Start, Int32 point);
		public delegate bool ResponseCamPaignResultDelegate(HostID remote, RmiContext rmiContext, Int32 gold, Int32 level, float campaign_rank, Int32 prob_index, Dictionary<int, CRemoteProbData_S> PropData, Int32 error_code);
		public delegate bool ResponseCamPaignStartDelegate(HostID remote, RmiContext rmiContext, Int32 action_point, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code);
		public delegate bool ResponseCharacterLevelDelegate(HostID remote, RmiContext rmiContext, Int32 money, Int32 char_level, Int32 char_id, Int32 error_code);
		public delegate bool ResponseCountryChangeDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseCouponSendDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseCrossShockRewardDelegate(HostID remote, RmiContext rmiContext, Int32 cash, Int32 plus_cash, Int32 error_code);
		public delegate bool ResponseEquipDelegate(HostID remote, RmiContext rmiContext, Int32 type, Int32 item_id, Int32 error_code);
		public delegate bool ResponseFollowBattleLobbyDelegate(HostID remote, RmiContext rmiContext, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code);
		/// <summary>
		/// Same parameter list as ResponseBattleStartDelegate, but a distinct type, so instances of
		/// the two cannot be assigned to each other.
		/// </summary>
		public delegate bool ResponseFollowBattleReadyDelegate(HostID remote, RmiContext rmiContext, Int32 Start, Int32 point);
		public delegate bool ResponseFollowBattleResultDelegate(HostID remote, RmiContext rmiContext, Int32 win_sum, Int32 lose_sum, Int32 error_code);
		public delegate bool ResponseFollowDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserFollow_S> follow, Int32 error_code);
		public delegate bool ResponseFollowDeleteDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseFollowSendDelegate(HostID remote, RmiContext rmiContext, CRemoteUserFollow_S follow, String f_name, Int32 error_code);
		public delegate bool ResponseGiftListDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteGiftData_S> gift_list, Int32 error_code);
		public delegate bool ResponseGiftSendDelegate(HostID remote, RmiContext rmiContext, Int32 message_id, Int32 error_code);
		public delegate bool ResponseGoogleReviewCheckDelegate(HostID remote, RmiContext rmiContext, Int32 cash, Int32 error_code);
		/// <summary>
		/// The parameters follow the reads in case 4009 position by position. Swapping two
		/// parameters of the same type, such as two floats, would still compile and would deliver
		/// time2 as time1 without any error.
		/// </summary>
		public delegate bool ResponseGostBattleDelegate(HostID remote, RmiContext rmiContext, String ugt_guid, String name, Int32 win_sum, float time1, float time2, float time3, float time4, float time5, float time6, Int32 gun, Int32 character, Int32 rank_point, String rank, Int32 point_sum, Int32 item_id, CRemoteStatData_S StatData, String country, Int32 gun_level, Int32 char_level, Int32 error_code);
		public delegate bool ResponseGostRegisterStartDelegate(HostID remote, RmiContext rmiContext, Int32 money, Int32 gun_level, Int32 char_level, Int32 error_code);
		public delegate bool ResponseGunLevelDelegate(HostID remote, RmiContext rmiContext, Int32 money, Int32 gun_level, Int32 gun_id, Int32 error_code);
		public delegate bool ResponseHomeGiftDelegate(HostID remote, RmiContext rmiContext, Int32 gift_id, Int32 type);
		/// <summary>
		/// ResponseIosInappBillingVerifyDelegate, ResponseNaverInappBillingVerifyDelegate and
		/// ResponseTstoreInappBillingVerifyDelegate share this parameter list. Because C# does not
		/// convert between delegate types, each field needs its own assignment, even when all four
		/// use the same method.
		/// </summary>
		public delegate bool ResponseInappBillingVerifyDelegate(HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code);
		public delegate bool ResponseIosInappBillingVerifyDelegate(HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code);
		/// <summary>
		/// The only signature whose leading string comes before integers named GunCheck and GameId;
		/// it matches the reads in case 4001.
		/// </summary>
		public delegate bool ResponseLocalUserDelegate(HostID remote, RmiContext rmiContext, String Name, Int32 GunCheck, Int32 GameId, Int32 error_id);
		public delegate bool ResponseLoginCheckDelegate(HostID remote, RmiContext rmiContext, String Ver, Int32 server_check, String server_ip, Int32 server_port);
		public delegate bool ResponseMiniGameADDelegate(HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, List<int> hit_list, Int32 error_code);
		public delegate bool ResponseMiniGameResultDelegate(HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, Int32 error_code);
		/// <summary>
		/// hit_list is declared as List&lt;int&gt; and receives the List&lt;Int32&gt; read in case
		/// 4048; the two spellings name the same type.
		/// </summary>
		public delegate bool ResponseMiniGameStartDelegate(HostID remote, RmiContext rmiContext, Int32 ticket, Int32 money, Int32 order, List<int> hit_list, Int32 error_code);
		public delegate bool ResponseNaverInappBillingVerifyDelegate(HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code);
		public delegate bool ResponseOfferWallRewardDelegate(HostID remote, RmiContext rmiContext, Int32 cash, Int32 plus_cash, Int32 error_code);
		public delegate bool ResponseOrderShopListDelegate(HostID remote, RmiContext rmiContext, Int32 shop_id, Int32 shop_time, Int32 error_code);
		public delegate bool ResponseOrderTimeDelegate(HostID remote, RmiContext rmiContext, Int32 order_time, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 error_code);
		public delegate bool ResponsePanelCheckDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseQuestSendDelegate(HostID remote, RmiContext rmiContext, Int32 quest_id, Int32 error_code);
		public delegate bool ResponseRankListDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserRanking_S> rank_list, Int32 sum_rank, Int32 rank_time, Int32 toggle, Int32 user_old_number, Int32 error_code);
		/// <summary>
		/// Identical to ResponseUserDataDelegate parameter for parameter. Changing one does not
		/// change the other, and the reads in case 4004 follow this list.
		/// </summary>
		public delegate bool ResponseResigterUserDataDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserData_S> user, Int32 error_id, List<Int32> chapter, List<Int32> chapter_level, List<Int32> chapter_rank, Dictionary<int, CRemoteCharacterData_S> character_list, List<Int32> icon_list, List<Int32> quest_list, Int32 google_check, Int32 rank_reward_time, Dictionary<int, CRemoteGunData_S> gun_list, Int32 c_reward, Int32 c_current, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 shop_time, Boolean bHotTime);
		public delegate bool ResponseRevengeSendDelegate(HostID remote, RmiContext rmiContext, Int32 accept_check, Int32 error_code);
		/// <summary>
		/// The only handler whose single argument after the context is a Boolean.
		/// </summary>
		public delegate bool ResponseSeasonOffCheckDelegate(HostID remote, RmiContext rmiContext, Boolean off_check);
		public delegate bool ResponseShopSendDelegate(HostID remote, RmiContext rmiContext, Int32 shop_id, Int32 error_code);
		public delegate bool ResponseStatResetDelegate(HostID remote, RmiContext rmiContext, Int32 reload_speed, Int32 aim_speed, Int32 aim_size, Int32 parts_speed, Int32 stat_point, Int32 cash, Int32 error_code);
		public delegate bool ResponseStatSendDelegate(HostID remote, RmiContext rmiContext, Int32 reload_speed, Int32 aim_speed, Int32 aim_size, Int32 parts_speed, Int32 stat_sum, Int32 error_code);
		public delegate bool ResponseTimeAttackResultDelegate(HostID remote, RmiContext rmiContext, Int32 error_code);
		public delegate bool ResponseTimeAttackStartDelegate(HostID remote, RmiContext rmiContext, Int32 action_point, CRemoteStatData_S StatData, Int32 gun_level, Int32 error_code);
		public delegate bool ResponseTstoreInappBillingVerifyDelegate(HostID remote, RmiContext rmiContext, String product_id, Int32 cash, Int32 error_code);
		/// <summary>
		/// The sixteen parameters follow the read order in case 4003, from the user dictionary
		/// through bHotTime.
		/// </summary>
		public delegate bool ResponseUserDataDelegate(HostID remote, RmiContext rmiContext, Dictionary<int, CRemoteUserData_S> user, Int32 error_id, List<Int32> chapter, List<Int32> chapter_level, List<Int32> chapter_rank, Dictionary<int, CRemoteCharacterData_S> character_list, List<Int32> icon_list, List<Int32> quest_list, Int32 google_check, Int32 rank_reward_time, Dictionary<int, CRemoteGunData_S> gun_list, Int32 c_reward, Int32 c_current, Dictionary<int, CRemoteOrderShopData_S> shop_order, Int32 shop_time, Boolean bHotTime);
		public delegate bool ResponseUserLoginDelegate(HostID remote, RmiContext rmiContext, Int32 check, Int32 error_id, String Ver, Dictionary<int, CRemoteNoticeData_S> notice_list, Boolean ios_check, String Guid);
		public delegate bool ResponseWeekRewardSendDelegate(HostID remote, RmiContext rmiContext, Int32 week_reward, Int32 week_current, Int32 error_code);
	}
}
