// Stand-in for ProudNet's small value types, enums, RmiContext and ReceivedMessage.
using System.Diagnostics;

namespace Nettention.Proud
{
	/// <summary>
	/// Plain data holders for the RMI layer: the enums name only a few members, so other RmiIDs and
	/// HostIDs travel as cast integers, and most classes here only hold fields set by the
	/// networking code.
	/// </summary>
	public enum RmiID { RmiID_None = 0 }

	// HostID_None=0, HostID_Server=1, clients from 1000, P2P groups and virtual hosts from 100000.
	public enum HostID { HostID_None = 0, HostID_Server = 1 }

	public enum ErrorType { Ok = 0, Unexpected, TCPConnectFailure, ProtocolVersionMismatch, DisconnectFromRemote, DisconnectFromLocal }

	public enum EncryptMode { EM_None = 0, EM_Secure, EM_Fast }

	public enum CompressMode { CM_None = 0 }

	public class ErrorInfo
	{
		public ErrorType errorType;
		public string comment = "";

		public ErrorInfo() { }
		public ErrorInfo(ErrorType type, string comment = "") { errorType = type; this.comment = comment ?? ""; }

		public override string ToString() { return comment.Length == 0 ? errorType.ToString() : errorType + ": " + comment; }
	}

	// Opaque blob handed to the join and P2P join callbacks; the game never reads it.
	public class ByteArray { }

	public class Guid
	{
		public System.Guid value;

		public void Set(System.Guid src) { value = src; }
	}

	public class NetConnectionParam
	{
		public Guid protocolVersion = new Guid();
		public string serverIP = "";
		public ushort serverPort;
		public bool enableAutoConnectionRecovery;   // ignored
	}

	public static class PreciseCurrentTime
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		public static long GetTimeMs() { return clock.ElapsedMilliseconds; }
	}

	public class RmiContext
	{
		public HostID sentFrom;
		public bool relayed;
		public object hostTag;
		public EncryptMode encryptMode;
		public CompressMode compressMode;

		public static RmiContext ReliableSend { get { return new RmiContext(); } }
		public static RmiContext FastEncryptedReliableSend { get { return new RmiContext { encryptMode = EncryptMode.EM_Fast }; } }
	}

	public class ReceivedMessage
	{
		public HostID RemoteHostID { get; internal set; }
		public bool IsRelayed { get; internal set; }
		public EncryptMode EncryptMode { get; internal set; }
		public CompressMode CompressMode { get; internal set; }
		public Message ReadOnlyMessage { get; internal set; }

		public ReceivedMessage() { }
		public ReceivedMessage(HostID remote, bool relayed, Message msg) { RemoteHostID = remote; IsRelayed = relayed; ReadOnlyMessage = msg; }
	}

	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}
}
