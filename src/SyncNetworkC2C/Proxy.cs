/*
 * Builds and sends the three peer-to-peer messages defined in Common. Each method writes the
 * message's RMI ID first and then its arguments in a fixed order, and passes the message to
 * RmiSend along with its name and ID. Every message has two overloads, one for a single remote
 * host and one for an array of hosts. The receiving side has to read the fields in the same order
 * and with the same types as they are written here. GetRmiIDList reports the IDs this proxy
 * covers.
 */
namespace SyncNetworkC2C
{
    using Nettention.Proud;

    /// <summary>
    /// Client용 Proxy객체
    /// </summary>
    class Proxy : RmiProxy
	{
        /// <summary>
        /// These names are passed to RmiSend along with each ID, and RmiName_First points at the
        /// first of them.
        /// </summary>
        private const string RmiName_P2PRequestGunCheck = "P2PRequestGunCheck";
        private const string RmiName_P2PRequestLoadingCheck = "P2PRequestLoadingCheck";
        private const string RmiName_P2PRequestLoadingStat = "P2PRequestLoadingStat";
        private const string RmiName_First = RmiName_P2PRequestGunCheck;

        // paramter명을 봐야 Call할때 뭘 넣어야 할지 알수 있다.
        // 메시지를 던지는 놈. S2C의 Proxy와 달리 C2C쪽에서는 그 상대를 찍고 던져줘야한다.
        // Reliable타입이냐 아니냐에 따라 TCP로 보낼지, UDP로 보낼지 결정됨.
        public bool P2PRequestGunCheck(HostID remote, RmiContext rmiContext,int GunCheck,float fHitRate, float TimeCheck )
        {
            Message msg = new Message();
            // Copies the core's simple-packet mode onto each new message before anything is
            // written to it.
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestGunCheck;
            // The RMI ID is written ahead of the payload, and then GunCheck, fHitRate and
            // TimeCheck follow in that order.
            msg.Write(rmiID);
            Marshaler.Write(msg, GunCheck);
            Marshaler.Write(msg, fHitRate);
            Marshaler.Write(msg, TimeCheck);

            // Wraps the single remote in a one-element array so that it goes through the same
            // RmiSend call as the array overload.
            HostID[] __sendTo = new HostID[1] { remote };

            // Passes the bool result of RmiSend straight back to the caller.
            return RmiSend(__sendTo, rmiContext, msg, RmiName_P2PRequestGunCheck, Common.P2PRequestGunCheck);
        }

        public bool P2PRequestGunCheck(HostID[] remotes, RmiContext rmiContext,int GunCheck,float fHitRate, float TimeCheck )
        {
            Message msg = new Message();
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestGunCheck;
            msg.Write(rmiID);
            Marshaler.Write(msg, GunCheck);
            Marshaler.Write(msg, fHitRate);
            Marshaler.Write(msg, TimeCheck);
            
            // Sends one message to every host in remotes.
            return RmiSend(remotes, rmiContext, msg, RmiName_P2PRequestGunCheck, Common.P2PRequestGunCheck);
        }
        public bool P2PRequestLoadingCheck(HostID remote, RmiContext rmiContext,int loding_check )
        {
            Message msg = new Message();
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestLoadingCheck;
            msg.Write(rmiID);
            // The payload is a single int after the ID.
            Marshaler.Write(msg, loding_check);

            HostID[] __sendTo = new HostID[1] { remote };

            return RmiSend(__sendTo, rmiContext, msg, RmiName_P2PRequestLoadingCheck , Common.P2PRequestLoadingCheck);
        }

        public bool P2PRequestLoadingCheck(HostID[] remotes, RmiContext rmiContext,int loding_check )
        {
            Message msg = new Message();
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestLoadingCheck;
            msg.Write(rmiID);
            Marshaler.Write(msg, loding_check);

            return RmiSend(remotes, rmiContext, msg, RmiName_P2PRequestLoadingCheck, Common.P2PRequestLoadingCheck);
        }
        
        public bool P2PRequestLoadingStat(HostID remote, RmiContext rmiContext,string Name, int Win_local, int Lose_local, int Rank_point, string Rank,int character,int gun,int icon_id,string country,int gun_level, int char_level )
        {
            Message msg = new Message();
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestLoadingStat;
            msg.Write(rmiID);
            // Writes eleven fields in this order: Name, Win_local, Lose_local, Rank_point, Rank,
            // character, gun, icon_id, country, gun_level and char_level. A reader must take them
            // in the same order and with the same types.
            Marshaler.Write(msg, Name);
            Marshaler.Write(msg, Win_local);
            Marshaler.Write(msg, Lose_local);
            Marshaler.Write(msg, Rank_point);
            Marshaler.Write(msg, Rank);
            Marshaler.Write(msg, character);
            Marshaler.Write(msg, gun);
            Marshaler.Write(msg, icon_id);
            Marshaler.Write(msg, country);
            Marshaler.Write(msg, gun_level);
            Marshaler.Write(msg, char_level);

            HostID[] __sendTo = new HostID[1] { remote };

            return RmiSend(__sendTo, rmiContext, msg, RmiName_P2PRequestLoadingStat, Common.P2PRequestLoadingStat);
        }

        public bool P2PRequestLoadingStat(HostID[] remotes, RmiContext rmiContext, string Name, int Win_local, int Lose_local, int Rank_point, string Rank, int character, int gun, int icon_id, string country, int gun_level, int char_level)
        {
            Message msg = new Message();
            msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID rmiID = Common.P2PRequestLoadingStat;
            msg.Write(rmiID);
            // Uses the same layout as the single-host overload, so the two must change together
            // when a field is added or moved.
            Marshaler.Write(msg, Name);
            Marshaler.Write(msg, Win_local);
            Marshaler.Write(msg, Lose_local);
            Marshaler.Write(msg, Rank_point);
            Marshaler.Write(msg, Rank);
            Marshaler.Write(msg, character);
            Marshaler.Write(msg, gun);
            Marshaler.Write(msg, icon_id);
            Marshaler.Write(msg, country);
            Marshaler.Write(msg, gun_level);
            Marshaler.Write(msg, char_level);

            return RmiSend(remotes, rmiContext, msg, RmiName_P2PRequestLoadingStat, Common.P2PRequestLoadingStat);
        }
        
        /// <summary>
        /// Returns the shared array from Common, which holds all three IDs.
        /// </summary>
        public override RmiID[] GetRmiIDList()
        {
            return Common.RmiIDList;
        }
    }
}
