using Nettention.Proud;

namespace SyncNetworkC2C
{
    /// <summary>
    /// RMI와 Read_message에서 쓰는 공용 변수들.
    /// </summary>
    class Common
    {
        //The RMI ID to send/receive messages.
        public const RmiID P2PRequestGunCheck = (RmiID)5001;
        /// <summary>
        /// Both peers must use the same IDs. A new message also needs an entry in RmiIDList, which
        /// the proxy reports.
        /// </summary>
        public const RmiID P2PRequestLoadingCheck = (RmiID)5002;
        public const RmiID P2PRequestLoadingStat = (RmiID)5003;
        public static RmiID[] RmiIDList = { P2PRequestGunCheck, P2PRequestLoadingCheck, P2PRequestLoadingStat };
    }
}
