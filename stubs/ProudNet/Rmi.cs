// Stand-in for ProudNet's RMI core: the host interface the generated proxies/stubs call (IRmiHost),
// RmiProxy, RmiStub, the attach/dispatch logic NetClient and NetServer share, and the TCP framing.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Nettention.Proud
{
	public interface IRmiHost
	{
		bool IsSimplePacketMode();
		void PostCheckReadMessage(Message msg, string rmiName);
		void ShowNotImplementedRmiWarning(string rmiName);
		bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);
	}

	public abstract class RmiProxy
	{
		public IRmiHost core;

		public abstract RmiID[] GetRmiIDList();

		protected bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			return core != null && remotes != null && core.Send(remotes, rmiContext ?? new RmiContext(), msg);
		}
	}

	public abstract class RmiStub
	{
		public IRmiHost core;
		public bool enableNotifyCallFromStub;
		public bool enableStubProfiling;

		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);

		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);
		public abstract RmiID[] GetRmiIDList { get; }

		public void ShowUnknownHostIDWarning(HostID remoteHostID) { }
		public virtual void NotifyCallFromStub(RmiID rmiID, string rmiName, string paramString) { }
	}

	// What NetClient and NetServer have in common: attached proxies/stubs, dispatch, read checks.
	public abstract class RmiHost : IRmiHost
	{
		readonly List<RmiStub> stubs = new List<RmiStub>();

		public delegate void ErrorInfoDelegate(ErrorInfo info);

		public ErrorInfoDelegate WarningHandler;

		public void AttachProxy(RmiProxy proxy) { proxy.core = this; }

		public void AttachStub(RmiStub stub)
		{
			stub.core = this;
			stubs.Add(stub);
		}

		public bool IsSimplePacketMode() { return false; }

		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.readFailed)
				Warn(rmiName + ": message shorter than its fields");
			else if (msg.ReadOffset != msg.Length)
				Warn(rmiName + ": " + (msg.Length - msg.ReadOffset) + " bytes left unread");
		}

		public void ShowNotImplementedRmiWarning(string rmiName) { Warn(rmiName + ": no handler"); }

		public abstract bool Send(HostID[] remotes, RmiContext rmiContext, Message msg);

		protected void Warn(string text)
		{
			if (WarningHandler != null) WarningHandler(new ErrorInfo(ErrorType.Unexpected, text));
		}

		// Offers the message to each stub in attach order, from the same read offset, until one takes it.
		protected bool Dispatch(HostID from, bool relayed, Message msg)
		{
			ReceivedMessage pa = new ReceivedMessage(from, relayed, msg);
			foreach (RmiStub stub in stubs.ToArray())
			{
				msg.ReadOffset = 0;
				msg.readFailed = false;
				if (stub.ProcessReceivedMessage(pa, null)) return true;
			}
			msg.ReadOffset = 0;
			msg.Read(out RmiID id);
			Warn("RMI " + (int)id + " from " + from + ": no stub takes it");
			return false;
		}
	}

	// Framing over TCP: [int32 len][byte kind][body], len counting kind + body, little-endian.
	//   Hello    c->s  16-byte protocol GUID
	//   Welcome  s->c  int32 errorType, int32 assigned HostID
	//   Rmi      c->s  int32 n, n x HostID destination, RMI message
	//            s->c  HostID sender, byte relayed, RMI message
	//   P2PJoin / P2PLeave  s->c  HostID member, HostID group, int32 member count
	internal static class Wire
	{
		public const byte Hello = 1, Welcome = 2, Rmi = 3, P2PJoin = 4, P2PLeave = 5;

		public static bool Send(NetworkStream stream, byte kind, Message body, Message tail = null)
		{
			int tailLength = tail == null ? 0 : tail.length;
			byte[] frame = new byte[5 + body.length + tailLength];
			BinaryPrimitives.WriteInt32LittleEndian(frame, 1 + body.length + tailLength);
			frame[4] = kind;
			Buffer.BlockCopy(body.data, 0, frame, 5, body.length);
			if (tail != null) Buffer.BlockCopy(tail.data, 0, frame, 5 + body.length, tailLength);
			try
			{
				lock (stream) stream.Write(frame);
				return true;
			}
			catch (Exception) { return false; }
		}

		// Null when the stream ends or breaks.
		public static Message Receive(NetworkStream stream, out byte kind)
		{
			kind = 0;
			try
			{
				byte[] head = new byte[5];
				stream.ReadExactly(head);
				int n = BinaryPrimitives.ReadInt32LittleEndian(head);
				if (n < 1 || n > (64 << 20)) return null;
				kind = head[4];
				byte[] body = new byte[n - 1];
				stream.ReadExactly(body);
				return new Message(body);
			}
			catch (Exception) { return null; }
		}

		// The rest of a frame after its header fields: the RMI message itself.
		public static Message Rest(Message frame)
		{
			return new Message(frame.data, frame.ReadOffset, frame.length - frame.ReadOffset);
		}

		public static Message Ints(params int[] values)
		{
			Message m = new Message();
			foreach (int v in values) Marshaler.Write(m, v);
			return m;
		}
	}
}
