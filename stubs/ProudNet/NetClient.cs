// Stand-in for ProudNet's NetClient: one TCP session on loopback at a time. A background reader thread
// queues received messages and events; FrameMove raises them (join, leave, P2P member join/leave, stub calls)
// on the caller's thread. Every Connect that returns true gives exactly one JoinServerComplete (success or
// failure); a session that joined ends with exactly one LeaveServer (Disconnect, a reconnect, or the server
// closing), queued for the next FrameMove before anything later.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetClient : RmiHost
	{
		public delegate void JoinServerCompleteDelegate(ErrorInfo info, ByteArray replyFromServer);
		public delegate void LeaveServerDelegate(ErrorInfo info);
		public delegate void P2PMemberJoinDelegate(HostID memberHostID, HostID groupHostID, int memberCount, ByteArray customField);
		public delegate void P2PMemberLeaveDelegate(HostID memberHostID, HostID groupHostID, int memberCount);
		public delegate void ExceptionDelegate(HostID remoteID, Exception e);

		public JoinServerCompleteDelegate JoinServerCompleteHandler;
		public LeaveServerDelegate LeaveServerHandler;
		public P2PMemberJoinDelegate P2PMemberJoinHandler;
		public P2PMemberLeaveDelegate P2PMemberLeaveHandler;
		public ErrorInfoDelegate ErrorHandler;
		public ErrorInfoDelegate InformationHandler;
		public ExceptionDelegate ExceptionHandler;

		class Session
		{
			public TcpClient tcp;
			public NetworkStream stream;
			public volatile HostID hostID;   // set by the reader on Welcome
			public bool welcomed;            // a successful join was queued
			public bool ended;               // the final event (join failure or leave) was queued
		}

		class Item
		{
			public Session session;
			public bool final;
			public Action action;
		}

		readonly ConcurrentQueue<Item> queue = new ConcurrentQueue<Item>();
		readonly object gate = new object();
		Session current;
		HostID localHostID = HostID.HostID_None;

		public NetClient() { }

		public HostID GetLocalHostID() { return localHostID; }

		// Drops any current session first. Only loopback addresses are contacted; any other address gives a
		// failed join.
		public bool Connect(NetConnectionParam param)
		{
			Disconnect();
			Session s = new Session();
			current = s;
			IPAddress address;
			if (param == null || !IPAddress.TryParse(param.serverIP == "localhost" ? "127.0.0.1" : param.serverIP ?? "", out address) || !IPAddress.IsLoopback(address))
			{
				End(s, ErrorType.TCPConnectFailure, "only loopback addresses are contacted: " + (param == null ? "no parameters" : param.serverIP));
				return true;
			}
			System.Guid version = param.protocolVersion == null ? System.Guid.Empty : param.protocolVersion.value;
			Thread reader = new Thread(() => Run(s, address, param.serverPort, version)) { IsBackground = true, Name = "NetClient reader" };
			reader.Start();
			return true;
		}

		public void Disconnect()
		{
			Session s = current;
			if (s == null) return;
			current = null;
			End(s, ErrorType.DisconnectFromLocal, "");
			Close(s);
		}

		public void FrameMove()
		{
			Item item;
			while (queue.TryDequeue(out item))
			{
				if (!item.final && item.session != current) continue;   // left over from a dropped session
				try
				{
					item.action();
				}
				catch (Exception e)
				{
					// Reported to ExceptionHandler and still thrown, so the frame loop logs it; the rest waits for the next FrameMove.
					if (ExceptionHandler != null) ExceptionHandler(HostID.HostID_None, e);
					throw;
				}
			}
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			Session s = current;
			if (s == null || s.ended || s.hostID == HostID.HostID_None) return false;
			Message head = new Message();
			Marshaler.Write(head, remotes.Length);
			foreach (HostID h in remotes) Marshaler.Write(head, h);
			return Wire.Send(s.stream, Wire.Rmi, head, msg);
		}

		void Post(Session s, Action action)
		{
			lock (gate)
				if (!s.ended) queue.Enqueue(new Item { session = s, action = action });
		}

		// Queues the session's one final event: a failed join if it never joined, otherwise a leave.
		void End(Session s, ErrorType type, string comment)
		{
			lock (gate)
			{
				if (s.ended) return;
				s.ended = true;
				ErrorInfo info = new ErrorInfo(type, comment);
				Action action;
				if (s.welcomed)
					action = () => { localHostID = HostID.HostID_None; if (LeaveServerHandler != null) LeaveServerHandler(info); };
				else
					action = () => { if (JoinServerCompleteHandler != null) JoinServerCompleteHandler(info, new ByteArray()); };
				queue.Enqueue(new Item { session = s, final = true, action = action });
			}
		}

		static void Close(Session s)
		{
			try { if (s.tcp != null) s.tcp.Close(); } catch (Exception) { }
		}

		void Run(Session s, IPAddress address, int port, System.Guid version)
		{
			try
			{
				TcpClient tcp = new TcpClient(address.AddressFamily) { NoDelay = true };
				lock (gate)
				{
					if (s.ended) { tcp.Dispose(); return; }
					s.tcp = tcp;
				}
				tcp.Connect(address, port);
				s.stream = tcp.GetStream();
				Message hello = new Message();
				hello.Put(version.ToByteArray());
				if (!Wire.Send(s.stream, Wire.Hello, hello)) throw new SocketException();
			}
			catch (Exception e)
			{
				End(s, ErrorType.TCPConnectFailure, e.Message);
				Close(s);
				return;
			}
			while (true)
			{
				Message frame = Wire.Receive(s.stream, out byte kind);
				if (frame == null) break;
				if (kind == Wire.Welcome)
				{
					Marshaler.Read(frame, out int error);
					Marshaler.Read(frame, out HostID id);
					if ((ErrorType)error != ErrorType.Ok)
					{
						End(s, (ErrorType)error, "refused by the server");
						break;
					}
					lock (gate)
					{
						if (s.ended) break;
						s.hostID = id;
						s.welcomed = true;
					}
					Post(s, () => { localHostID = id; if (JoinServerCompleteHandler != null) JoinServerCompleteHandler(new ErrorInfo(ErrorType.Ok), new ByteArray()); });
				}
				else if (kind == Wire.Rmi)
				{
					Marshaler.Read(frame, out HostID from);
					Marshaler.Read(frame, out bool relayed);
					Message msg = Wire.Rest(frame);
					Post(s, () => Dispatch(from, relayed, msg));
				}
				else if (kind == Wire.P2PJoin || kind == Wire.P2PLeave)
				{
					Marshaler.Read(frame, out HostID member);
					Marshaler.Read(frame, out HostID group);
					Marshaler.Read(frame, out int count);
					if (kind == Wire.P2PJoin)
						Post(s, () => { if (P2PMemberJoinHandler != null) P2PMemberJoinHandler(member, group, count, new ByteArray()); });
					else
						Post(s, () => { if (P2PMemberLeaveHandler != null) P2PMemberLeaveHandler(member, group, count); });
				}
			}
			End(s, ErrorType.DisconnectFromRemote, "");
			Close(s);
		}
	}
}
