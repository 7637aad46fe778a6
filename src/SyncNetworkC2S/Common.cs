/*
// WARNING!!! Do not modify this file manually because this is auto-generated!
*/
using Nettention.Proud;
namespace SyncNetworkC2S
{
	/// <summary>
	/// Declares the numeric RMI IDs for client-to-server requests, one public constant per request,
	/// running from 3001 to 3057 with no gaps, and gathers all 57 of them into RmiIDList in
	/// declaration order. Each constant is a value that identifies a call inside a message, so both
	/// ends must agree on every number; renumbering one breaks communication with a peer built on
	/// the old numbering.
	/// </summary>
	class Common {
		//all RMI IDs
		public const RmiID 		RequestLocalUser 	 	= (RmiID)3001; 
		public const RmiID 		RequestHostUer 	 	= (RmiID)3002; 
		public const RmiID 		RequestUserData 	 	= (RmiID)3003; 
		public const RmiID 		RequestUserLogin 	 	= (RmiID)3004; 
		public const RmiID 		RequestUserRegister 	 	= (RmiID)3005; 
		public const RmiID 		RequestBattleLobby 	 	= (RmiID)3006; 
		public const RmiID 		RequestBattleReady 	 	= (RmiID)3007; 
		public const RmiID 		RequestCashShop 	 	= (RmiID)3008; 
		public const RmiID 		RequestDestoryP2PGroup 	 	= (RmiID)3009; 
		public const RmiID 		RequestBattleResult 	 	= (RmiID)3010; 
		/// <summary>
		/// Names such as RequestGostRegisterStart are the identifiers code refers to, so their
		/// spelling must stay as it is even where it looks irregular.
		/// </summary>
		public const RmiID 		RequestGostRegisterStart 	 	= (RmiID)3011; 
		public const RmiID 		RequestGostRegister 	 	= (RmiID)3012; 
		public const RmiID 		RequestGostBattle 	 	= (RmiID)3013; 
		public const RmiID 		RequestTimeAttackStart 	 	= (RmiID)3014; 
		public const RmiID 		RequestTimeAttackResult 	 	= (RmiID)3015; 
		public const RmiID 		RequestCamPaignStart 	 	= (RmiID)3016; 
		public const RmiID 		RequestCamPaignResult 	 	= (RmiID)3017; 
		public const RmiID 		RequestHomeGift 	 	= (RmiID)3018; 
		public const RmiID 		ReqeustEquip 	 	= (RmiID)3019; 
		public const RmiID 		ReqeustGiftList 	 	= (RmiID)3020; 
		public const RmiID 		ReqeustGiftSend 	 	= (RmiID)3021; 
		public const RmiID 		RequestQuestSend 	 	= (RmiID)3022; 
		public const RmiID 		RequestStatSend 	 	= (RmiID)3023; 
		public const RmiID 		RequestShopSend 	 	= (RmiID)3024; 
		public const RmiID 		RequestRevengeSend 	 	= (RmiID)3025; 
		/// <summary>
		/// Follow-related requests 3026 to 3031 sit next to each other but are still separate IDs,
		/// each with its own entry in the list.
		/// </summary>
		public const RmiID 		RequestFollowSend 	 	= (RmiID)3026; 
		public const RmiID 		RequestFollowDelete 	 	= (RmiID)3027; 
		public const RmiID 		ReqeustFollow 	 	= (RmiID)3028; 
		public const RmiID 		ReqeustFollowBattleLobby 	 	= (RmiID)3029; 
		public const RmiID 		RequestFollowBattleReady 	 	= (RmiID)3030; 
		public const RmiID 		RequestFollowBattleResult 	 	= (RmiID)3031; 
		public const RmiID 		RequestAdSend	 	= (RmiID)3032; 
        public const RmiID 		RequestRankList 	 	= (RmiID)3033; 
        public const RmiID 		RequestStatReset 	 	= (RmiID)3034;
        /// <summary>
        /// The payment verification requests 3035, 3041, 3042 and 3050 are separate IDs rather than
        /// one shared value.
        /// </summary>
        public const RmiID 		RequestInappBillingVerify 	 	= (RmiID)3035;
        public const RmiID 		RequestCouponSend 	 	= (RmiID)3036;
		public const RmiID 		RequestBotBattle 	 	= (RmiID)3037;
		public const RmiID 		RequestRevengeUsePoint 	 	= (RmiID)3038;
		public const RmiID RequestGoogleReviewCheck = (RmiID)3039;
		public const RmiID 		RequestCrossShockReward 	 	= (RmiID)3040;
        public const RmiID RequestNaverInappBillingVerify = (RmiID)3041;
        public const RmiID RequestTstoreInappBillingVerify = (RmiID)3042;
		/// <summary>
		/// From 3043 onward the constants use single-space formatting, but they belong to the same
		/// ID sequence as the ones above.
		/// </summary>
		public const RmiID RequestCountryChange = (RmiID)3043;
		public const RmiID ReqeustOfferWallReward = (RmiID)3044;
		public const RmiID ReqeustLoginCheck = (RmiID)3045;
		public const RmiID RequestSeasonOffCheck = (RmiID)3046;
		public const RmiID ReqeustPanelCheck = (RmiID)3047;
		public const RmiID ReqeustGunLevel = (RmiID)3048;
		public const RmiID RequestAdMoneySend = (RmiID)3049;
		public const RmiID RequestIosInappBillingVerify = (RmiID)3050;
		/// <summary>
		/// 3051 to 3056 continue the sequence with no gaps.
		/// </summary>
		public const RmiID RequestWeekRewardSend = (RmiID)3051;
		public const RmiID RequestOrderShopList = (RmiID)3052;
		public const RmiID RequestMiniGameStart = (RmiID)3053;
		public const RmiID RequestMiniGameResuelt = (RmiID)3054;
		public const RmiID RequestOrderTime = (RmiID)3055;
		public const RmiID RequestMiniGameAD = (RmiID)3056;
		/// <summary>
		/// Highest ID declared; a new request would take 3058 and must also be appended to
		/// RmiIDList.
		/// </summary>
		public const RmiID ReqeustCharacterLevel = (RmiID)3057;

		/// <summary>
		/// Holds the 57 constants above in the same order they are declared; a constant added above
		/// but not added here is declared yet absent from this list. The field is static but not
		/// readonly, so a reassignment or an element change is seen by all code that reads it
		/// afterwards.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]
		{ 
			RequestLocalUser, RequestHostUer, RequestUserData, RequestUserLogin, RequestUserRegister, RequestBattleLobby, RequestBattleReady, RequestCashShop, RequestDestoryP2PGroup, RequestBattleResult, 
			RequestGostRegisterStart, RequestGostRegister, RequestGostBattle, RequestTimeAttackStart, RequestTimeAttackResult, RequestCamPaignStart, RequestCamPaignResult, RequestHomeGift, ReqeustEquip, ReqeustGiftList, 
			ReqeustGiftSend, RequestQuestSend, RequestStatSend, RequestShopSend, RequestRevengeSend, RequestFollowSend, RequestFollowDelete, ReqeustFollow, ReqeustFollowBattleLobby, RequestFollowBattleReady, 
			RequestFollowBattleResult, RequestAdSend, RequestRankList, RequestStatReset, RequestInappBillingVerify, RequestCouponSend, RequestBotBattle, RequestRevengeUsePoint, RequestGoogleReviewCheck, RequestCrossShockReward, 
            RequestNaverInappBillingVerify, RequestTstoreInappBillingVerify,RequestCountryChange, ReqeustOfferWallReward, ReqeustLoginCheck, RequestSeasonOffCheck, ReqeustPanelCheck, ReqeustGunLevel, RequestAdMoneySend, RequestIosInappBillingVerify,
			RequestWeekRewardSend, RequestOrderShopList, RequestMiniGameStart, RequestMiniGameResuelt, RequestOrderTime, RequestMiniGameAD, ReqeustCharacterLevel
		}; 
	}


}
