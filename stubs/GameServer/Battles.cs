// Plain stand-in for the game's login and game server: PvP lobby, friend battles and ghosts.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		class Wait { public HostID host; public string guid; }
		class Match { public HashSet<HostID> ready = new HashSet<HostID>(); }

		readonly List<Wait> lobby = new List<Wait>();
		readonly List<(string u, string ut, HostID host)> friendWaits = new List<(string, string, HostID)>();
		readonly Dictionary<HostID, Match> matches = new Dictionary<HostID, Match>();
		readonly Random random = new Random();

		bool Connected(HostID h) { return net.GetClientHostIDs().Contains(h); }

		void OnLeave(HostID h, ErrorInfo info)
		{
			Log("leave " + h);
			lobby.RemoveAll(w => w.host == h);
			friendWaits.RemoveAll(w => w.host == h);
			foreach (HostID g in matches.Keys.Where(g => net.GetP2PGroupMembers(g).Length == 0).ToList()) matches.Remove(g);
		}

		// The P2P group of two members, PairDelay after the later request: each gets a join event for the other.
		void Group(HostID a, HostID b)
		{
			Later(PairDelay, () =>
			{
				if (!Connected(a) || !Connected(b)) return;
				HostID g = net.CreateP2PGroup(a, b);
				matches[g] = new Match();
				Log("group " + g + ": " + a + ", " + b);
			});
		}

		// Live members of a match that have not said ready yet; none left means the round starts.
		bool AllReady(HostID group, HostID from)
		{
			if (!matches.TryGetValue(group, out Match m)) return true;
			m.ready.Add(from);
			HostID[] live = net.GetP2PGroupMembers(group).Where(Connected).ToArray();
			if (!live.All(m.ready.Contains)) return false;
			m.ready.Clear();
			return true;
		}

		HostID[] Ready(HostID group, HostID from)
		{
			if (!matches.ContainsKey(group)) return new[] { from };
			return AllReady(group, from) ? net.GetP2PGroupMembers(group).Where(Connected).ToArray() : new HostID[0];
		}

		void Lobby(HostID h, string guid)
		{
			Record r = R(guid, h);
			lobby.RemoveAll(w => w.guid == guid || !Connected(w.host));
			Wait other = lobby.FirstOrDefault();
			if (other == null)
			{
				lobby.Add(new Wait { host = h, guid = guid });   // alone: the client asks for a ghost after its wait
				return;
			}
			lobby.Remove(other);
			Record o = R(other.guid);
			int cost = Docs.Common("pvpMatch_NeedPoint");
			r.SpendAp(cost);
			o.SpendAp(cost);
			proxy.ResponseBattleRobby(h, Ctx, o.guid, r.Stat(), o.GunLevel, 0);
			proxy.ResponseBattleRobby(other.host, Ctx, r.guid, o.Stat(), r.GunLevel, 0);
			Group(other.host, h);
		}

		Record Ghost(Record me)
		{
			var ghosts = records.Values.Where(o => o != me && o.ghost != null && o.GhostLeft > 0).ToList();
			return ghosts.Count == 0 ? null : ghosts[random.Next(ghosts.Count)];
		}

		// 4009: another player's registered ghost, or (error 200) a bot that mirrors the player.
		void GhostBattle(HostID h, string guid)
		{
			Record r = R(guid, h);
			Record o = Ghost(r);
			r.SpendAp(Docs.Common("pvpMatch_NeedPoint"));
			float[] t = o?.ghost ?? r.ghost;
			if (t == null)
			{
				string row = Docs.AiRow(1, 0) ?? "";
				t = new[] { "assemble_time1", "assemble_time2", "assemble_time3", "assemble_time4", "bullet_load_time", "shoot_time" }.Select(c => Docs.Float("AiTable", row, c)).ToArray();
			}
			Record g = o ?? r;
			proxy.ResponseGostBattle(h, Ctx, o == null ? "bot-" + r.guid : o.guid, o == null ? "Bot" : o.name, g.wins, t[0], t[1], t[2], t[3], t[4], t[5],
				g.gun, g.character, g.rankPoint, g.Rank, r.ap, g.icon, r.Stat(), g.country, g.GunLevel, g.CharLevel, o == null ? 200 : 0);
		}

		// A ranked battle's bookkeeping: the signed change of the rank points.
		int Book(Record r, string ut, bool win, int ghost, float time)
		{
			int rp = win ? RankStep : -Math.Min(RankStep, r.rankPoint);
			r.pvpCount++;
			if (win) { r.wins++; r.seasonWins++; r.winStreak++; r.gold += WinGold; if (time > 0 && (r.pvpBestTime <= 0 || time < r.pvpBestTime)) r.pvpBestTime = time; }
			else { r.losses++; r.winStreak = 0; }
			r.bestWinStreak = Math.Max(r.bestWinStreak, r.winStreak);
			r.rankPoint += rp;
			r.rankPointBest = Math.Max(r.rankPointBest, r.rankPoint);
			if (ghost == 1 && !win && records.TryGetValue(ut ?? "", out Record owner)) owner.ghostPoint += RankStep;   // the ghost won: its maker's points
			return rp;
		}

		void WireBattles()
		{
			var s = stub;
			var p = proxy;

			// Ranked PvP.
			s.RequestBattleLobby = (h, c, guid) => { Lobby(h, guid); return true; };
			s.RequestBattleReady = (h, c, ready, group, guid) =>
			{
				Record r = R(guid, h);
				foreach (HostID m in Ready(group, h)) p.ResponseBattleStart(m, Ctx, 1, records.Values.FirstOrDefault(x => x.host == m)?.ap ?? r.ap);
				return true;
			};
			s.RequestBattleResult = (h, c, u, ut, victory, ghost, time, oldVictory, revenge) =>
			{
				Record r = R(u, h);
				int rp = Book(r, ut, victory == 1, ghost, time);
				// The client takes rank_point as a size and signs it by the result (PvpData.ResultSync).
				p.ResponseBattleResult(h, Ctx, r.wins, r.losses, Math.Abs(rp), r.Rank, victory == 1 ? WinGold : 0, r.winStreak, r.ap, false);
				return true;
			};
			// The answer goes to the other member only.
			s.RequestRevengeSend = (h, c, guid, accept, group) =>
			{
				foreach (HostID m in net.GetP2PGroupMembers(group).Where(m => m != h && Connected(m))) p.ResponseRevengeSend(m, Ctx, accept, 0);
				return true;
			};
			s.RequestRevengeUsePoint = (h, c, guid) => { R(guid, h).SpendAp(Docs.Common("pvpMatch_NeedPoint")); return true; };
			s.ReqeustPanelCheck = (h, c, u, ut) =>
			{
				// The client sends this when its player leaves a ranked or ghost battle (Back, or the Home key's message): the
				// leaver never reports a result, so the forfeit is booked here as a lost battle.
				Book(R(u, h), ut, false, 0, 0);
				foreach (HostID g in matches.Keys.ToList()) net.LeaveP2PGroup(h, g);
				lobby.RemoveAll(w => w.host == h);
				p.ResponsePanelCheck(new[] { h }, Ctx, 0);
				return true;
			};

			// Ghosts.
			s.RequestGostRegisterStart = (h, c, guid, again) =>
			{
				Record r = R(guid, h);
				int price = Docs.Common(again == 1 ? "reMakeGhostPrice" : "makeGhostPrice");
				bool ok = r.gold >= price;
				if (ok) r.gold -= price;
				p.ResponseGostRegisterStart(h, Ctx, r.gold, r.GunLevel, r.CharLevel, ok ? 0 : 100);
				return true;
			};
			s.RequestGostRegister = (h, c, guid, t1, t2, t3, t4, t5, t6) =>
			{
				Record r = R(guid, h);
				r.ghost = new[] { t1, t2, t3, t4, t5, t6 };
				r.ghostTime = t6;
				r.ghostMadeAt = Record.Now;
				r.ghostMakeSum++;
				p.ResponseBattleGostRegister(h, Ctx, 1);
				return true;
			};
			s.RequestGostBattle = (h, c, guid) => { GhostBattle(h, guid); return true; };
			s.RequestBotBattle = (h, c, guid) => { GhostBattle(h, guid); return true; };

			// Friends.
			s.ReqeustFollow = (h, c, guid) =>
			{
				Record r = R(guid, h);
				p.ResponseFollow(h, Ctx, Dict(r.follows.Keys.Where(records.ContainsKey).Select(f => records[f].Follow(r))), 0);
				return true;
			};
			s.RequestFollowSend = (h, c, guid, name, check) =>
			{
				Record r = R(guid, h), f = ByName(name);
				int e = f == null || f == r ? 1 : r.follows.ContainsKey(f.guid) ? 600 : r.follows.Count >= Docs.Common("follow_max") ? 601 : check ? 0 : 602;
				if (e == 602) r.follows[f.guid] = new int[2];
				p.ResponseFollowSend(h, Ctx, f != null ? f.Follow(r) : new CRemoteUserFollow_S { f_guid = "", f_name = name, f_rank = "" }, name, e);
				return true;
			};
			s.RequestFollowDelete = (h, c, guid, f) => { R(guid, h).follows.Remove(f ?? ""); p.ResponseFollowDelete(h, Ctx, 0); return true; };
			s.ReqeustFollowBattleLobby = (h, c, u, ut) =>
			{
				Record r = R(u, h);
				p.ResponseFollowBattleLobby(h, Ctx, r.Stat(), r.GunLevel, 0);
				friendWaits.RemoveAll(w => w.u == u || !Connected(w.host));
				var other = friendWaits.FirstOrDefault(w => w.u == ut && w.ut == u);
				if (other.host == HostID.HostID_None) { friendWaits.Add((u, ut, h)); return true; }
				friendWaits.Remove(other);
				int cost = Docs.Common("pvpMatch_NeedPoint");
				r.SpendAp(cost);
				R(ut).SpendAp(cost);
				Group(other.host, h);
				return true;
			};
			s.RequestFollowBattleReady = (h, c, ready, group, guid) =>
			{
				Record r = R(guid, h);
				foreach (HostID m in Ready(group, h)) p.ResponseFollowBattleReady(m, Ctx, 1, records.Values.FirstOrDefault(x => x.host == m)?.ap ?? r.ap);
				return true;
			};
			s.RequestFollowBattleResult = (h, c, u, ut, victory) =>
			{
				Record r = R(u, h);
				if (!r.follows.TryGetValue(ut ?? "", out int[] wl)) wl = new int[2];
				wl[victory == 1 ? 0 : 1]++;
				p.ResponseFollowBattleResult(h, Ctx, wl[0], wl[1], 0);
				return true;
			};
		}
	}
}
