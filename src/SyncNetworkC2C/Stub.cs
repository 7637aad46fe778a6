/*
// WARNING!!! Do not modify this file manually because this is auto-generated!
*/
using Nettention.Proud;
namespace SyncNetworkC2C
{
    /// <summary>
    /// Receives peer-to-peer RMI messages, reads the RMI ID at the front of each, and for IDs 5001,
    /// 5002 and 5003 unpacks the arguments in a fixed order and calls the matching public delegate
    /// field. The application handles calls by assigning its own methods to P2PRequestGunCheck,
    /// P2PRequestLoadingCheck and P2PRequestLoadingStat; the defaults return false, which makes the
    /// stub report the RMI as not implemented. Around each call two optional hooks run: a text
    /// trace through NotifyCallFromStub when enableNotifyCallFromStub is set, and
    /// BeforeRmiInvocation/AfterRmiInvocation with elapsed milliseconds when enableStubProfiling is
    /// set. An ID outside these three puts the read offset back so the message is returned with its
    /// RMI ID still unread.
    /// </summary>
    class Stub : RmiStub
    {
		/// <summary>
		/// These names are passed to PostCheckReadMessage, the trace, the profiling summaries and
		/// the not-implemented warning for their RMI.
		/// </summary>
		const string RmiName_P2PRequestGunCheck = "P2PRequestGunCheck";
		const string RmiName_P2PRequestLoadingCheck = "P2PRequestLoadingCheck";
		const string RmiName_P2PRequestLoadingStat = "P2PRequestLoadingStat";

		/// <summary>
		/// Handler signature for RMI 5001; a handler returns true to mark the call as handled, and
		/// false makes the stub log a not-implemented warning.
		/// </summary>
		public delegate bool P2PRequestGunCheckDelegate(HostID remote, RmiContext rmiContext,
			int GunCheck, 
			float fHitRate, 
			float TimeCheck 
);
		/// <summary>
		/// Both hooks start as empty delegates, so the profiling branches can invoke them without a
		/// null check unless a caller assigns null.
		/// </summary>
		public 		RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate (AfterRmiSummary summary){};
		public 		RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate (BeforeRmiSummary summary){};
		/// <summary>
		/// Default handler returns false, so until it is replaced every 5001 message triggers the
		/// not-implemented warning.
		/// </summary>
		public 		P2PRequestGunCheckDelegate P2PRequestGunCheck = delegate (HostID remote, RmiContext rmiContext,
			int GunCheck, 
			float fHitRate, 
			float TimeCheck 
){ return false; };

		public delegate bool P2PRequestLoadingCheckDelegate(HostID remote, RmiContext rmiContext,
			int loding_check 
);
		public 		P2PRequestLoadingCheckDelegate P2PRequestLoadingCheck = delegate (HostID remote, RmiContext rmiContext,
			int loding_check 
){ return false; };

		public delegate bool P2PRequestLoadingStatDelegate(HostID remote, RmiContext rmiContext,
			string Name, 
			int Win_local, 
			int Lose_local, 
			int Rank_point, 
			string Rank, 
			int character, 
			int gun, 
			int icon_id, 
			string country, 
			int gun_level, 
			int char_level 
);
		public 		P2PRequestLoadingStatDelegate P2PRequestLoadingStat = delegate (HostID remote, RmiContext rmiContext,
			string Name, 
			int Win_local, 
			int Lose_local, 
			int Rank_point, 
			string Rank, 
			int character, 
			int gun, 
			int icon_id, 
			string country, 
			int gun_level, 
			int char_level 
){ return false; };

		/// <summary>
		/// Returns true whenever the RMI ID is 5001, 5002 or 5003, even if the handler returned
		/// false; returns false if the ID cannot be read or is not one of these.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa,object hostTag)
		{
			HostID remote = pa.RemoteHostID;
			// A sender of HostID_None only produces a warning; the message is still decoded and
			// dispatched.
			if( remote == HostID.HostID_None )
			{
				base.ShowUnknownHostIDWarning(remote);
			}

			Message __msg = pa.ReadOnlyMessage;
			// Saved so both failure paths can rewind the message to where it started.
			int __msgOriginalReadOffset = __msg.ReadOffset; //For exception case

			RmiID rmiID;
			if(!__msg.Read(out rmiID) )
			{
				__msg.ReadOffset = __msgOriginalReadOffset;
				return false;
			}

			switch( rmiID )
			{
				case (RmiID)5001:
				{
					// The context copies the sender, relay flag, hostTag, encryption and
					// compression mode so the handler can see how the message arrived.
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID; 
					rmiContext.relayed = pa.IsRelayed;     
					rmiContext.hostTag = hostTag; 
					rmiContext.encryptMode = pa.EncryptMode; 
					rmiContext.compressMode = pa.CompressMode; 

					// Read order int, float, float must match the order the sender wrote the
					// fields; swapping two reads would misinterpret the bytes.
					int GunCheck; 
					Marshaler.Read(__msg,out GunCheck);
					float fHitRate; 
					Marshaler.Read(__msg,out fHitRate);
					float TimeCheck; 
					Marshaler.Read(__msg,out TimeCheck);

					// Runs after every argument has been read and before the handler, with the RMI
					// name for any report it makes.
					base.core.PostCheckReadMessage(__msg,RmiName_P2PRequestGunCheck);
					if (enableNotifyCallFromStub)
					{
						// Each logged value is followed by a comma, so GunCheck 3 and TimeCheck
						// 1.5 give "3,1.5,".
						var rmiParamString = string.Empty;
						rmiParamString += GunCheck.ToString() + ",";
						rmiParamString += TimeCheck.ToString() + ",";
						NotifyCallFromStub((RmiID)5001, RmiName_P2PRequestGunCheck, rmiParamString);
					}

					if (enableStubProfiling)
					{
						var __BeforeRmiSummary = new BeforeRmiSummary();
						__BeforeRmiSummary.rmiID = (RmiID)5001;
						__BeforeRmiSummary.rmiName = RmiName_P2PRequestGunCheck;
						__BeforeRmiSummary.hostID = remote;
						__BeforeRmiSummary.hostTag = hostTag;
						BeforeRmiInvocation(__BeforeRmiSummary);
					}
					var __ret = false;
					// Start time for the profile; elapsedTime later is end minus this, so a start
					// of 1000 and an end of 1012 gives 12 ms.
					var enter = PreciseCurrentTime.GetTimeMs();
					__ret = this.P2PRequestGunCheck(remote, rmiContext,
						GunCheck, 
						fHitRate, 
						TimeCheck 
);

					// The warning is the only effect of a false return; the message still counts
					// as processed.
					if (__ret == false)
					{
						base.core.ShowNotImplementedRmiWarning(RmiName_P2PRequestGunCheck);
					}

					if (enableStubProfiling)
					{
						var __AfterRmiSummary = new AfterRmiSummary();
						__AfterRmiSummary.rmiID = (RmiID)5001;
						__AfterRmiSummary.rmiName = RmiName_P2PRequestGunCheck;
						__AfterRmiSummary.hostID = remote;
						__AfterRmiSummary.hostTag = hostTag;
						__AfterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - enter;
						AfterRmiInvocation(__AfterRmiSummary);
					}
					return true;
				}
				case (RmiID)5002:
				{
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID; 
					rmiContext.relayed = pa.IsRelayed;     
					rmiContext.hostTag = hostTag; 
					rmiContext.encryptMode = pa.EncryptMode; 
					rmiContext.compressMode = pa.CompressMode; 

					// RMI 5002 carries a single int.
					int loding_check; 
					Marshaler.Read(__msg,out loding_check);

					base.core.PostCheckReadMessage(__msg,RmiName_P2PRequestLoadingCheck);
					if (enableNotifyCallFromStub)
					{
						var rmiParamString = string.Empty;
						rmiParamString += loding_check.ToString() + ",";
						NotifyCallFromStub((RmiID)5002, RmiName_P2PRequestLoadingCheck, rmiParamString);
					}

					if (enableStubProfiling)
					{
						var __BeforeRmiSummary = new BeforeRmiSummary();
						__BeforeRmiSummary.rmiID = (RmiID)5002;
						__BeforeRmiSummary.rmiName = RmiName_P2PRequestLoadingCheck;
						__BeforeRmiSummary.hostID = remote;
						__BeforeRmiSummary.hostTag = hostTag;
						BeforeRmiInvocation(__BeforeRmiSummary);
					}
					var __ret = false;
					var enter = PreciseCurrentTime.GetTimeMs();
					__ret = this.P2PRequestLoadingCheck(remote, rmiContext,
						loding_check 
);

					if (__ret == false)
					{
						base.core.ShowNotImplementedRmiWarning(RmiName_P2PRequestLoadingCheck);
					}

					if (enableStubProfiling)
					{
						var __AfterRmiSummary = new AfterRmiSummary();
						__AfterRmiSummary.rmiID = (RmiID)5002;
						__AfterRmiSummary.rmiName = RmiName_P2PRequestLoadingCheck;
						__AfterRmiSummary.hostID = remote;
						__AfterRmiSummary.hostTag = hostTag;
						__AfterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - enter;
						AfterRmiInvocation(__AfterRmiSummary);
					}
					return true;
				}
				case (RmiID)5003:
				{
					RmiContext rmiContext = new RmiContext();
					rmiContext.sentFrom = pa.RemoteHostID; 
					rmiContext.relayed = pa.IsRelayed;     
					rmiContext.hostTag = hostTag; 
					rmiContext.encryptMode = pa.EncryptMode; 
					rmiContext.compressMode = pa.CompressMode; 

					// Eleven fields are read in the order string, int, int, int, string, int, int,
					// int, string, int, int, which must match the sender's write order.
					string Name; 
					Marshaler.Read(__msg,out Name);
					int Win_local; 
					Marshaler.Read(__msg,out Win_local);
					int Lose_local; 
					Marshaler.Read(__msg,out Lose_local);
					int Rank_point; 
					Marshaler.Read(__msg,out Rank_point);
					string Rank; 
					Marshaler.Read(__msg,out Rank);
					int character; 
					Marshaler.Read(__msg,out character);
					int gun; 
					Marshaler.Read(__msg,out gun);
					int icon_id; 
					Marshaler.Read(__msg,out icon_id);
					string country; 
					Marshaler.Read(__msg,out country);
					int gun_level; 
					Marshaler.Read(__msg,out gun_level);
					int char_level; 
					Marshaler.Read(__msg,out char_level);

					base.core.PostCheckReadMessage(__msg,RmiName_P2PRequestLoadingStat);
					if (enableNotifyCallFromStub)
					{
						var rmiParamString = string.Empty;
						// The trace lists all eleven arguments in the same order they were read,
						// each followed by a comma.
						rmiParamString += Name.ToString() + ",";
						rmiParamString += Win_local.ToString() + ",";
						rmiParamString += Lose_local.ToString() + ",";
						rmiParamString += Rank_point.ToString() + ",";
						rmiParamString += Rank.ToString() + ",";
						rmiParamString += character.ToString() + ",";
						rmiParamString += gun.ToString() + ",";
						rmiParamString += icon_id.ToString() + ",";
						rmiParamString += country.ToString() + ",";
						rmiParamString += gun_level.ToString() + ",";
						rmiParamString += char_level.ToString() + ",";
						NotifyCallFromStub((RmiID)5003, RmiName_P2PRequestLoadingStat, rmiParamString);
					}

					if (enableStubProfiling)
					{
						var __BeforeRmiSummary = new BeforeRmiSummary();
						__BeforeRmiSummary.rmiID = (RmiID)5003;
						__BeforeRmiSummary.rmiName = RmiName_P2PRequestLoadingStat;
						__BeforeRmiSummary.hostID = remote;
						__BeforeRmiSummary.hostTag = hostTag;
						BeforeRmiInvocation(__BeforeRmiSummary);
					}
					var __ret = false;
					var enter = PreciseCurrentTime.GetTimeMs();
					__ret = this.P2PRequestLoadingStat(remote, rmiContext,
						Name, 
						Win_local, 
						Lose_local, 
						Rank_point, 
						Rank, 
						character, 
						gun, 
						icon_id, 
						country, 
						gun_level, 
						char_level 
);

					if (__ret == false)
					{
						base.core.ShowNotImplementedRmiWarning(RmiName_P2PRequestLoadingStat);
					}

					if (enableStubProfiling)
					{
						var __AfterRmiSummary = new AfterRmiSummary();
						__AfterRmiSummary.rmiID = (RmiID)5003;
						__AfterRmiSummary.rmiName = RmiName_P2PRequestLoadingStat;
						__AfterRmiSummary.hostID = remote;
						__AfterRmiSummary.hostTag = hostTag;
						__AfterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - enter;
						AfterRmiInvocation(__AfterRmiSummary);
					}
					return true;
				}

			}

			// Rewinds to the offset saved before the RMI ID was read, so the ID is unread again
			// when false is returned.
			__msg.ReadOffset = __msgOriginalReadOffset; // recovery. To include rmi ID to msg
			return false;
		}

		/// <summary>
		/// Hands the base class the ID list from Common.RmiIDList; the same array instance is
		/// returned on every access.
		/// </summary>
		public override RmiID[] GetRmiIDList {
			get {
				return Common.RmiIDList;
			}
		}
		/// <summary>
		/// Alias for the name of the first RMI declared in this stub.
		/// </summary>
		const string RmiName_First = RmiName_P2PRequestGunCheck;


    }
}
