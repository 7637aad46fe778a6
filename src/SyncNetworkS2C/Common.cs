/*
 * Defines a fixed set of ProudNet RmiID values, numbered 4001 through 4052, and gathers them in
 * one static array. Each identifier is a compile-time constant made by casting an integer to
 * Nettention.Proud.RmiID. RmiIDList repeats all 52 of them in ascending numeric order. Because the
 * values run without gaps, an identifier's value minus 4001 equals its index in RmiIDList.
 */
using Nettention.Proud;


namespace SyncNetworkS2C
{
	/// <summary>
	/// Holds only static members and has no instance state; with no access modifier it is internal
	/// to its assembly.
	/// </summary>
	class Common
	{
		/// <summary>
		/// Values start at 4001 and rise by one per constant down to 4052. Because they are const,
		/// a compiler copies these numbers into any code that reads them, so code built against an
		/// older value keeps that value until it is rebuilt.
		/// </summary>
		public const Nettention.Proud.RmiID ResponseLocalUser = (Nettention.Proud.RmiID)4001;
		public const Nettention.Proud.RmiID ResponseUserLogin = (Nettention.Proud.RmiID)4002;
		public const Nettention.Proud.RmiID ResponseUserData = (Nettention.Proud.RmiID)4003;
		public const Nettention.Proud.RmiID ResponseResigterUserData = (Nettention.Proud.RmiID)4004;
		public const Nettention.Proud.RmiID ResponseBattleStart = (Nettention.Proud.RmiID)4005;
		public const Nettention.Proud.RmiID ResponseBattleRobby = (Nettention.Proud.RmiID)4006;
		public const Nettention.Proud.RmiID ResponseGostRegisterStart = (Nettention.Proud.RmiID)4007;
		public const Nettention.Proud.RmiID ResponseBattleGostRegister = (Nettention.Proud.RmiID)4008;
		public const Nettention.Proud.RmiID ResponseGostBattle = (Nettention.Proud.RmiID)4009;
		public const Nettention.Proud.RmiID ResponseBattleResult = (Nettention.Proud.RmiID)4010;

		/// <summary>
		/// The numbering runs on across the blank-line groups without restarting:
		/// ResponseTimeAttackStart is 4011, right after ResponseBattleResult at 4010.
		/// </summary>
		public const Nettention.Proud.RmiID ResponseTimeAttackStart = (Nettention.Proud.RmiID)4011;
		public const Nettention.Proud.RmiID ResponseTimeAttackResult = (Nettention.Proud.RmiID)4012;

		public const Nettention.Proud.RmiID ResponseCamPaignStart = (Nettention.Proud.RmiID)4013;
		public const Nettention.Proud.RmiID ResponseCamPaignResult = (Nettention.Proud.RmiID)4014;

		public const Nettention.Proud.RmiID ResponseHomeGift = (Nettention.Proud.RmiID)4015;
		public const Nettention.Proud.RmiID ResponseEquip = (Nettention.Proud.RmiID)4016;
		public const Nettention.Proud.RmiID ResponseGiftList = (Nettention.Proud.RmiID)4017;
		public const Nettention.Proud.RmiID ResponseGiftSend = (Nettention.Proud.RmiID)4018;

		public const Nettention.Proud.RmiID ResponseQuestSend = (Nettention.Proud.RmiID)4019;
		public const Nettention.Proud.RmiID ResponseStatSend = (Nettention.Proud.RmiID)4020;
		public const Nettention.Proud.RmiID ResponseShopSend = (Nettention.Proud.RmiID)4021;
		public const Nettention.Proud.RmiID ResponseRevengeSend = (Nettention.Proud.RmiID)4022;

		public const Nettention.Proud.RmiID ResponseFollowSend = (Nettention.Proud.RmiID)4023;
		public const Nettention.Proud.RmiID ResponseFollowDelete = (Nettention.Proud.RmiID)4024;
		public const Nettention.Proud.RmiID ResponseFollow = (Nettention.Proud.RmiID)4025;
		public const Nettention.Proud.RmiID ResponseFollowBattleLobby = (Nettention.Proud.RmiID)4026;
		public const Nettention.Proud.RmiID ResponseFollowBattleReady = (Nettention.Proud.RmiID)4027;
		public const Nettention.Proud.RmiID ResponseFollowBattleResult = (Nettention.Proud.RmiID)4028;

		public const Nettention.Proud.RmiID ResponseAdSend = (Nettention.Proud.RmiID)4029;
		public const Nettention.Proud.RmiID ResponseRankList = (Nettention.Proud.RmiID)4030;
		public const Nettention.Proud.RmiID ResponseStatReset = (Nettention.Proud.RmiID)4031;

		/// <summary>
		/// Every value in the class is distinct; two constants sharing a number would be two names
		/// for one identifier and could not be told apart once cast to RmiID.
		/// </summary>
		public const Nettention.Proud.RmiID ResponseInappBillingVerify = (Nettention.Proud.RmiID)4032;
		public const Nettention.Proud.RmiID ResponseCouponSend = (Nettention.Proud.RmiID)4033;
		public const Nettention.Proud.RmiID ResponseGoogleReviewCheck = (Nettention.Proud.RmiID)4034;

		public const Nettention.Proud.RmiID ResponseCrossShockReward = (Nettention.Proud.RmiID)4035;

		public const Nettention.Proud.RmiID ResponseNaverInappBillingVerify = (Nettention.Proud.RmiID)4036;
		public const Nettention.Proud.RmiID ResponseTstoreInappBillingVerify = (Nettention.Proud.RmiID)4037;

		public const Nettention.Proud.RmiID ResponseCountryChange = (Nettention.Proud.RmiID)4038;

		public const Nettention.Proud.RmiID ResponseOfferWallReward = (Nettention.Proud.RmiID)4039;

		public const Nettention.Proud.RmiID ResponseLoginCheck = (Nettention.Proud.RmiID)4040;
		public const Nettention.Proud.RmiID ResponseSeasonOffCheck = (Nettention.Proud.RmiID)4041;
		public const Nettention.Proud.RmiID ResponsePanelCheck = (Nettention.Proud.RmiID)4042;
		public const Nettention.Proud.RmiID ResponseGunLevel = (Nettention.Proud.RmiID)4043;

		public const Nettention.Proud.RmiID ResponseAdMoneySend = (Nettention.Proud.RmiID)4044;

		/// <summary>
		/// Values follow the order of declaration, not topic, so ResponseIosInappBillingVerify is
		/// 4045 while the other billing-verify identifiers sit at 4032, 4036 and 4037.
		/// </summary>
		public const Nettention.Proud.RmiID ResponseIosInappBillingVerify = (Nettention.Proud.RmiID)4045;

		public const Nettention.Proud.RmiID ResponseWeekRewardSend = (Nettention.Proud.RmiID)4046;

		public const Nettention.Proud.RmiID ResponseOrderShopList = (Nettention.Proud.RmiID)4047;

		public const Nettention.Proud.RmiID ResponseMiniGameStart = (Nettention.Proud.RmiID)4048;
		public const Nettention.Proud.RmiID ResponseMiniGameResult = (Nettention.Proud.RmiID)4049;
		public const Nettention.Proud.RmiID ResponseOrderTime = (Nettention.Proud.RmiID)4050;
		public const Nettention.Proud.RmiID ResponseMiniGameAD = (Nettention.Proud.RmiID)4051;

		/// <summary>
		/// ResponseCharacterLevel at 4052 is the highest value and the last array entry, at index
		/// 51 (4052 minus 4001).
		/// </summary>
		public const Nettention.Proud.RmiID ResponseCharacterLevel = (Nettention.Proud.RmiID)4052;

		/// <summary>
		/// Lists every constant above exactly once, in the same order as their values, so
		/// RmiIDList.Length is 52 and RmiIDList[i] equals (RmiID)(4001 + i). For example, index 4
		/// holds ResponseBattleStart, which is 4005. A constant declared above but not added here
		/// does not appear in this array. The comma after the last entry is legal in C# and adds no
		/// element.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = {
			ResponseLocalUser,
			ResponseUserLogin,
			ResponseUserData,
			ResponseResigterUserData,
			ResponseBattleStart,
			ResponseBattleRobby,
			ResponseGostRegisterStart,
			ResponseBattleGostRegister,
			ResponseGostBattle,
			ResponseBattleResult,
			ResponseTimeAttackStart,
			ResponseTimeAttackResult,
			ResponseCamPaignStart,
			ResponseCamPaignResult,
			ResponseHomeGift,
			ResponseEquip,
			ResponseGiftList,
			ResponseGiftSend,
			ResponseQuestSend,
			ResponseStatSend,
			ResponseShopSend,
			ResponseRevengeSend,
			ResponseFollowSend,
			ResponseFollowDelete,
			ResponseFollow,
			ResponseFollowBattleLobby,
			ResponseFollowBattleReady,
			ResponseFollowBattleResult,
			ResponseAdSend,
			ResponseRankList,
			ResponseStatReset,
			ResponseInappBillingVerify,
			ResponseCouponSend,
			ResponseGoogleReviewCheck,
			ResponseCrossShockReward,
			ResponseNaverInappBillingVerify,
			ResponseTstoreInappBillingVerify,
			ResponseCountryChange,
			ResponseOfferWallReward,
			ResponseLoginCheck,
			ResponseSeasonOffCheck,
			ResponsePanelCheck,
			ResponseGunLevel,
			ResponseAdMoneySend,
			ResponseIosInappBillingVerify,
			ResponseWeekRewardSend,
			ResponseOrderShopList,
			ResponseMiniGameStart,
			ResponseMiniGameResult,
			ResponseOrderTime,
			ResponseMiniGameAD,
			ResponseCharacterLevel,

		};
	}
}
