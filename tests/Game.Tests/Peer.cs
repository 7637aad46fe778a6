using System;
using System.Collections.Generic;
using Nettention.Proud;

// The second player in a two-player job: a client of the server stand-in that speaks the protocol through the game's own
// generated proxies and stubs (the engine is process-wide, so only one game runs per process). It joins a P2P group with
// its profile and logs what it receives; the test sends its requests and actions.
class Peer
{
	public readonly string Guid;
	public readonly NetClient Net = new NetClient();
	public readonly SyncNetworkC2S.Proxy C2S = new SyncNetworkC2S.Proxy();
	public readonly SyncNetworkS2C.Stub S2C = new SyncNetworkS2C.Stub();
	public readonly SyncNetworkC2C.Proxy C2C = new SyncNetworkC2C.Proxy();
	public readonly SyncNetworkC2C.Stub Relay = new SyncNetworkC2C.Stub();
	public readonly List<string> Got = new List<string>();
	public HostID Other, Group;
	public readonly Action Hello;   // its profile to the other player (LoadingStat)
	static RmiContext Ctx { get { return RmiContext.ReliableSend; } }

	public Peer(string name)
	{
		GameServer.Record r = Play.Server.Create(Guid = "k-" + name, name);
		Net.AttachProxy(C2S);
		Net.AttachProxy(C2C);
		Net.AttachStub(S2C);
		Net.AttachStub(Relay);
		Net.JoinServerCompleteHandler = (info, reply) => Got.Add("join " + info.errorType);
		Net.P2PMemberJoinHandler = (member, group, count, field) =>
		{
			if (member == Net.GetLocalHostID()) return;
			Other = member; Group = group;
			Got.Add("p2p join");
			Hello();
		};
		Hello = () => C2C.P2PRequestLoadingStat(Other, Ctx, name, r.wins, r.losses, r.rankPoint, r.Rank, r.character, r.gun, r.icon, r.country, r.GunLevel, r.CharLevel);
		Net.P2PMemberLeaveHandler = (member, group, count) => Got.Add("p2p leave");
		S2C.ResponseBattleRobby = (h, c, ut, stat, gunLevel, e) => { Got.Add("lobby " + ut); return true; };
		S2C.ResponseBattleStart = (h, c, start, ap) => { Got.Add("start"); return true; };
		S2C.ResponseRevengeSend = (h, c, accept, e) => { Got.Add("revenge " + accept); return true; };
		S2C.ResponseFollowBattleLobby = (h, c, stat, gunLevel, e) => { Got.Add("friend lobby"); return true; };
		S2C.ResponseFollowBattleReady = (h, c, start, ap) => { Got.Add("start"); return true; };
		Relay.P2PRequestLoadingStat = (h, c, n, w, l, rp, rank, ch, gun, icon, country, gl, cl) => { Got.Add("stat " + n); return true; };
		Relay.P2PRequestGunCheck = (h, c, action, rate, time) => { Got.Add("action " + action); return true; };
		NetConnectionParam param = new NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)Play.Server.GamePort };
		param.protocolVersion.Set(new System.Guid("f54d35fd-b316-4eab-b9d4-f975fe920fe3"));
		Net.Connect(param);
	}

	// Sends a battle action to the game's player (EnemyMng.ENEMY_ACTION).
	public void Act(EnemyMng.ENEMY_ACTION a, float rate = 100, float time = 1) { C2C.P2PRequestGunCheck(Other, Ctx, (int)a, rate, time); }
}
