using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Nettention.Proud;
using Xunit;

// The ProudNet stand-in on loopback with the game's own generated proxies and stubs and Custom_Marshaler.
public class NetworkTests
{
	static NetworkTests() { System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture; }

	static readonly System.Guid Version = new System.Guid("{0xf54d35fd,0xb316,0x4eab,{0xb9,0xd4,0xf9,0x75,0xfe,0x92,0xf,0xe3}}");

	static void Pump(Func<bool> done, params NetClient[] clients)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
			foreach (NetClient c in clients) c.FrameMove();
			Thread.Sleep(1);
		}
	}

	// A client wired the way DBController.connect_init wires it.
	static NetClient NewClient(int port, List<string> log, out SyncNetworkS2C.Stub s2c, out SyncNetworkC2S.Proxy c2s, out SyncNetworkC2C.Proxy c2cProxy, out SyncNetworkC2C.Stub c2c)
	{
		NetClient client = new NetClient();
		s2c = new SyncNetworkS2C.Stub();
		c2s = new SyncNetworkC2S.Proxy();
		c2cProxy = new SyncNetworkC2C.Proxy();
		c2c = new SyncNetworkC2C.Stub();
		client.JoinServerCompleteHandler = (info, reply) => log.Add("join " + info.errorType);
		client.LeaveServerHandler = info => log.Add("leave");
		client.P2PMemberJoinHandler = (member, group, count, field) => log.Add("p2pjoin " + (int)member + " " + (int)group + " " + count);
		client.P2PMemberLeaveHandler = (member, group, count) => log.Add("p2pleave " + (int)member + " " + (int)group + " " + count);
		client.WarningHandler = info => log.Add("warning " + info.comment);
		client.AttachProxy(new SyncNetworkS2C.Proxy());
		client.AttachProxy(c2s);
		client.AttachProxy(c2cProxy);
		client.AttachStub(new SyncNetworkC2S.Stub());
		client.AttachStub(s2c);
		client.AttachStub(c2c);
		NetConnectionParam param = new NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)port };
		param.protocolVersion.Set(Version);
		Assert.True(client.Connect(param));
		Pump(() => log.Count > 0, client);
		Assert.Equal("join Ok", log[0]);
		return client;
	}

	[Fact]
	public void RequestAndEveryRecordTypeCrossTheWire()
	{
		NetServer server = new NetServer { protocolVersion = Version };
		SyncNetworkC2S.Stub c2sStub = new SyncNetworkC2S.Stub();
		SyncNetworkS2C.Proxy s2cProxy = new SyncNetworkS2C.Proxy();
		server.AttachStub(c2sStub);
		server.AttachProxy(s2cProxy);
		List<string> serverLog = new List<string>();
		server.ClientLeaveHandler = (host, info) => serverLog.Add("left " + (int)host);
		c2sStub.RequestBattleResult = (remote, ctx, u, ut, victory, ghost, time, old, revenge) =>
		{
			serverLog.Add($"{(int)remote} {u} {ut} {victory} {ghost} {time} {old} {revenge}");
			HostID[] to = { remote };
			RmiContext send = RmiContext.ReliableSend;
			s2cProxy.ResponseUserLogin(remote, send, 1, 0, "1.0.2", new Dictionary<int, CRemoteNoticeData_S> { [0] = new CRemoteNoticeData_S { title = "공지", decription = "내용", date = "2024-01-02" } }, true, "guid-1");
			CRemoteUserData_S user = new CRemoteUserData_S { m_Guid = "guid-1", m_UserId = "홍길동", m_Level = 3, m_Rank = "Bronze", m_Money = 500, m_pvp_best_time = 12.25f, m_rank_acm = "Silver", m_country = "KR", ticket_time = 7, minigame_ad = true, m_gost_time = 9, m_TimeAttack_fourth_time = 4.5f, m_parts_speed = 11, m_stat_sum = 43 };
			s2cProxy.ResponseUserData(to, send, new Dictionary<int, CRemoteUserData_S> { [0] = user }, 0, new List<int> { 1, 2 }, new List<int> { 3 }, new List<int>(), new Dictionary<int, CRemoteCharacterData_S> { [0] = new CRemoteCharacterData_S { char_id = 1001, char_level = 2 } }, new List<int> { 5 }, null, 1, 86400, new Dictionary<int, CRemoteGunData_S> { [0] = new CRemoteGunData_S { gun_id = 2001, gun_level = 4 } }, 1, 2, new Dictionary<int, CRemoteOrderShopData_S> { [7] = new CRemoteOrderShopData_S { shop_id = 70, shop_value = 1 } }, 3600, true);
			s2cProxy.ResponseBattleRobby(remote, send, "guid-2", new CRemoteStatData_S { reload_speed = 1, aim_speed = 2, aim_size = 3, parts_speed = 4 }, 5, 0);
			s2cProxy.ResponseCamPaignResult(remote, send, 100, 2, 1.5f, 0, new Dictionary<int, CRemoteProbData_S> { [0] = new CRemoteProbData_S { prob_id = -1, prob_value = 0 } }, 0);
			s2cProxy.ResponseGiftList(remote, send, new Dictionary<int, CRemoteGiftData_S> { [0] = new CRemoteGiftData_S { id = 31, time = 600, gift_id = 2, rank_value = 8 } }, 0);
			CRemoteUserFollow_S friend = new CRemoteUserFollow_S { f_guid = "guid-3", f_name = "친구", f_level = 6, f_rank = "Gold", f_win = 7, f_lose = 8, pvp_count = 15 };
			s2cProxy.ResponseFollowSend(remote, send, friend, "친구", 602);
			s2cProxy.ResponseFollow(remote, send, new Dictionary<int, CRemoteUserFollow_S> { [0] = friend, [1] = null }, 0);
			s2cProxy.ResponseRankList(remote, send, new Dictionary<int, CRemoteUserRanking_S> { [0] = new CRemoteUserRanking_S { name = "A", rank = "Gold", rank_point = 1200, pvp_count = 30, old_rank = 2, country = "US", gun_id = 2001, gun_level = 3, time_attack = 33.5f, ta_old_rank = 4, season_win_cct = 9 } }, 1, 86400, 0, 2, 0);
			// The single-host overload omits the trailing bHotTime (net.md §0): the read comes back false, nothing throws.
			s2cProxy.ResponseUserData(remote, send, null, 5, null, null, null, null, null, null, 0, 0, null, 0, 0, null, 0);
			return true;
		};
		int port = server.Start(0);

		List<string> log = new List<string>();
		NetClient client = NewClient(port, log, out SyncNetworkS2C.Stub s2c, out SyncNetworkC2S.Proxy c2s, out _, out _);
		List<string> got = new List<string>();
		s2c.ResponseUserLogin = (r, ctx, check, err, ver, notices, ios, guid) => { got.Add($"login {(int)r} {check} {ver} {notices[0].title} {notices[0].decription} {notices[0].date} {ios} {guid}"); return true; };
		s2c.ResponseUserData = (r, ctx, user, err, chapter, level, rank, chars, icons, quests, google, rrt, guns, cr, cc, shop, shopTime, hot) =>
		{
			if (err == 5)
			{
				got.Add($"short {user.Count} {chapter.Count} {chars.Count} {guns.Count} {shop.Count} {quests.Count} {hot}");
				return true;
			}
			CRemoteUserData_S u = user[0];
			got.Add($"user {u.m_Guid} {u.m_UserId} {u.m_Level} {u.m_Rank} {u.m_Money} {u.m_pvp_best_time} {u.m_rank_acm} {u.m_country} {u.ticket_time} {u.minigame_ad} {u.m_gost_time} {u.m_TimeAttack_fourth_time} {u.m_parts_speed} {u.m_stat_sum}"
				+ $" | {string.Join(",", chapter)} {string.Join(",", level)} {rank.Count} {chars[0].char_id}/{chars[0].char_level} {string.Join(",", icons)} {quests.Count} {google} {rrt} {guns[0].gun_id}/{guns[0].gun_level} {cr} {cc} {shop[7].shop_id}/{shop[7].shop_value} {shopTime} {hot}");
			return true;
		};
		s2c.ResponseBattleRobby = (r, ctx, ut, stat, gunLevel, err) => { got.Add($"lobby {ut} {stat.reload_speed}{stat.aim_speed}{stat.aim_size}{stat.parts_speed} {gunLevel}"); return true; };
		s2c.ResponseCamPaignResult = (r, ctx, gold, level, crank, index, prob, err) => { got.Add($"campaign {gold} {level} {crank} {prob[0].prob_id} {prob[0].prob_value}"); return true; };
		s2c.ResponseGiftList = (r, ctx, gifts, err) => { got.Add($"gifts {gifts[0].id} {gifts[0].time} {gifts[0].gift_id} {gifts[0].rank_value}"); return true; };
		s2c.ResponseFollowSend = (r, ctx, f, name, err) => { got.Add($"follow {f.f_guid} {f.f_name} {f.f_level} {f.f_rank} {f.f_win} {f.f_lose} {f.pvp_count} {name} {err}"); return true; };
		s2c.ResponseFollow = (r, ctx, list, err) => { got.Add($"follows {list.Count} {list[0].f_name} {list[1].f_name.Length}"); return true; };
		s2c.ResponseRankList = (r, ctx, list, sum, time, toggle, old, err) =>
		{
			CRemoteUserRanking_S x = list[0];
			got.Add($"rank {x.name} {x.rank} {x.rank_point} {x.pvp_count} {x.old_rank} {x.country} {x.gun_id} {x.gun_level} {x.time_attack} {x.ta_old_rank} {x.season_win_cct} {sum} {time} {toggle} {old}");
			return true;
		};

		Assert.True(c2s.RequestBattleResult(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, "guid-1", "guid-2", 1, 0, 21.5f, 3, true));
		Pump(() => got.Count == 9, client);
		HostID me = client.GetLocalHostID();
		lock (server.SyncRoot) Assert.Equal($"{(int)me} guid-1 guid-2 1 0 21.5 3 True", serverLog[0]);
		Assert.Equal(new[]
		{
			$"login 1 1 1.0.2 공지 내용 2024-01-02 True guid-1",
			"user guid-1 홍길동 3 Bronze 500 12.25 Silver KR 7 True 9 4.5 11 43 | 1,2 3 0 1001/2 5 0 1 86400 2001/4 1 2 70/1 3600 True",
			"lobby guid-2 1234 5",
			"campaign 100 2 1.5 -1 0",
			"gifts 31 600 2 8",
			"follow guid-3 친구 6 Gold 7 8 15 친구 602",
			"follows 2 친구 0",
			"rank A Gold 1200 30 2 US 2001 3 33.5 4 9 1 86400 0 2",
			"short 0 0 0 0 0 0 False",
		}, got);
		Assert.Equal("warning ResponseUserData: message shorter than its fields", Assert.Single(log.FindAll(l => l.StartsWith("warning"))));

		client.Disconnect();
		Assert.False(c2s.RequestBattleResult(HostID.HostID_Server, RmiContext.ReliableSend, "", "", 0, 0, 0, 0, false));
		client.FrameMove();
		Assert.Single(log.FindAll(l => l == "leave"));
		Assert.Equal(HostID.HostID_None, client.GetLocalHostID());
		Pump(() => { lock (server.SyncRoot) return serverLog.Contains("left " + (int)me); });
		server.Stop();
	}
}
