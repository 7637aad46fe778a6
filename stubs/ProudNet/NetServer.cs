// Stand-in for ProudNet's NetServer, for the server stand-in: listens on loopback ports, assigns HostIDs
// (clients from 1000, groups from 100000), dispatches to attached stubs, runs P2P groups
// and relays P2P messages (the relayed copy carries the sender's HostID and IsRelayed).
// Threading: every callback (ClientJoinHandler, ClientLeaveHandler, stub handlers, WarningHandler) runs on
// the connection's own reader thread while holding SyncRoot, so callbacks never overlap. Every public method
// takes SyncRoot too; code on other threads (timers) should lock SyncRoot around its own state as well.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nettention.Proud
{
	public class NetServer : RmiHost
	{
		public delegate void ClientJoinDelegate(HostID clientHostID);
		public delegate void ClientLeaveDelegate(HostID clientHostID, ErrorInfo info);

		public ClientJoinDelegate ClientJoinHandler;
		public ClientLeaveDelegate ClientLeaveHandler;
		public System.Guid protocolVersion;   // Empty accepts every client
		public readonly object SyncRoot = new object();

		class Client
		{
			public TcpClient tcp;
			public NetworkStream stream;
		}

		readonly Dictionary<HostID, Client> clients = new Dictionary<HostID, Client>();
		readonly Dictionary<HostID, List<HostID>> groups = new Dictionary<HostID, List<HostID>>();
		readonly List<TcpListener> listeners = new List<TcpListener>();
		int nextClient = 1000, nextOther = 100000;
		bool stopped;

		// Listens on 127.0.0.1:port (0 picks a free port) and returns the port. May be called once per port.
		public int Start(int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			lock (SyncRoot) listeners.Add(listener);
			new Thread(() => Accept(listener)) { IsBackground = true, Name = "NetServer accept" }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			lock (SyncRoot)
			{
				stopped = true;
				foreach (TcpListener l in listeners) l.Stop();
				foreach (Client c in clients.Values) c.tcp.Close();
				listeners.Clear();
				clients.Clear();
				groups.Clear();
			}
		}

		public HostID[] GetClientHostIDs()
		{
			lock (SyncRoot) return clients.Keys.ToArray();
		}

		// Sends each client member one P2PMemberJoin per other member (member = that other, the group, the count).
		public HostID CreateP2PGroup(params HostID[] members)
		{
			lock (SyncRoot)
			{
				HostID group = (HostID)nextOther++;
				groups[group] = new List<HostID>(members);
				foreach (HostID m in members)
					foreach (HostID other in members)
						if (other != m) SendEvent(m, Wire.P2PJoin, other, group, members.Length);
				return group;
			}
		}

		public HostID[] GetP2PGroupMembers(HostID group)
		{
			lock (SyncRoot) return groups.TryGetValue(group, out List<HostID> list) ? list.ToArray() : new HostID[0];
		}

		// The remaining members get P2PMemberLeave(member, group, remaining count). A group with no client left is removed.
		public bool LeaveP2PGroup(HostID member, HostID group)
		{
			lock (SyncRoot)
			{
				if (!groups.TryGetValue(group, out List<HostID> list) || !list.Remove(member)) return false;
				foreach (HostID m in list) SendEvent(m, Wire.P2PLeave, member, group, list.Count);
				if (!list.Any(clients.ContainsKey)) groups.Remove(group);
				return true;
			}
		}

		public override bool Send(HostID[] remotes, RmiContext rmiContext, Message msg)
		{
			lock (SyncRoot) return Relay(HostID.HostID_Server, false, remotes, msg);
		}

		// Groups expand to their members other than the sender. Hosts that are not connected clients are skipped.
		bool Relay(HostID from, bool relayed, IEnumerable<HostID> remotes, Message msg)
		{
			bool all = true;
			foreach (HostID to in remotes)
			{
				IEnumerable<HostID> targets = groups.TryGetValue(to, out List<HostID> list) ? list.Where(m => m != from) : new[] { to };
				foreach (HostID t in targets)
				{
					Message head = new Message();
					Marshaler.Write(head, from);
					Marshaler.Write(head, relayed);
					all &= clients.TryGetValue(t, out Client c) && Wire.Send(c.stream, Wire.Rmi, head, msg);
				}
			}
			return all;
		}

		void SendEvent(HostID to, byte kind, HostID member, HostID group, int count)
		{
			if (clients.TryGetValue(to, out Client c)) Wire.Send(c.stream, kind, Wire.Ints((int)member, (int)group, count));
		}

		void Accept(TcpListener listener)
		{
			while (true)
			{
				TcpClient tcp;
				try { tcp = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				tcp.NoDelay = true;
				new Thread(() => Serve(tcp)) { IsBackground = true, Name = "NetServer client" }.Start();
			}
		}

		void Serve(TcpClient tcp)
		{
			Client c = new Client { tcp = tcp, stream = tcp.GetStream() };
			Message hello = Wire.Receive(c.stream, out byte kind);
			if (hello == null || kind != Wire.Hello || hello.Length != 16)
			{
				tcp.Close();
				return;
			}
			System.Guid version = new System.Guid(hello.ToArray());
			HostID id;
			lock (SyncRoot)
			{
				if (stopped || (protocolVersion != System.Guid.Empty && version != protocolVersion))
				{
					Wire.Send(c.stream, Wire.Welcome, Wire.Ints((int)ErrorType.ProtocolVersionMismatch, 0));
					tcp.Close();
					return;
				}
				id = (HostID)nextClient++;
				clients[id] = c;
				Wire.Send(c.stream, Wire.Welcome, Wire.Ints((int)ErrorType.Ok, (int)id));
				if (ClientJoinHandler != null) ClientJoinHandler(id);
			}
			while (true)
			{
				Message frame = Wire.Receive(c.stream, out kind);
				if (frame == null) break;
				if (kind != Wire.Rmi) continue;
				Marshaler.Read(frame, out int n);
				List<HostID> remotes = new List<HostID>();
				for (int i = 0; i < n && Marshaler.Read(frame, out HostID h); i++) remotes.Add(h);
				Message msg = Wire.Rest(frame);
				lock (SyncRoot)
				{
					if (stopped) break;
					if (remotes.Remove(HostID.HostID_Server)) Dispatch(id, false, msg);
					Relay(id, true, remotes, msg);
				}
			}
			tcp.Close();
			lock (SyncRoot)
			{
				if (stopped || !clients.Remove(id)) return;
				foreach (HostID g in groups.Where(p => p.Value.Contains(id)).Select(p => p.Key).ToList()) LeaveP2PGroup(id, g);
				if (ClientLeaveHandler != null) ClientLeaveHandler(id, new ErrorInfo(ErrorType.DisconnectFromRemote));
			}
		}
	}
}
