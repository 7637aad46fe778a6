// Plain stand-in for the game's login and game server: one NetServer on loopback plays both roles, answering
// each request of the game's SyncNetworkC2S.Stub with the SyncNetworkS2C.Proxy reply built from the request and
// the player's in-memory record. No persistence, no auth, no anti-cheat.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		// LetterTable rows the server mails (src/Docs/LetterTable.tsv).
		const int AttendLetter = 9009, TutorialLetter = 9011;
		const int WinGold = 100, RankStep = 10, MiniGoldPerHit = 10, MiniHitsPerOrder = 10;

		public readonly Docs Docs;
		public string Host = "127.0.0.1";
		public int LoginPort, GamePort;
		public double PairDelay = 2.5;   // s between pairing and the P2P group (the client must be in its waiting room)
		public string Version;           // the client version login reports as current; null: the one the client sent
		public bool VerifyMode;          // answers login with ios_check (the store's review build)
		public int Check;                // the login check's server_check: 0 open, otherwise closed (the game shows its exit box)

		readonly NetServer net = new NetServer();
		readonly SyncNetworkC2S.Stub stub = new SyncNetworkC2S.Stub();
		readonly SyncNetworkS2C.Proxy proxy = new SyncNetworkS2C.Proxy();
		readonly Dictionary<string, Record> records = new Dictionary<string, Record>();
		readonly long started = Record.Now;
		string lastVer = "0";

		static RmiContext Ctx { get { return RmiContext.ReliableSend; } }
		int ApPeriod { get { return Docs.Common("actionPointRefeshTime") * 60; } }
		int SeasonLeft { get { return (int)(Record.SeasonTime - (Record.Now - started) % Record.SeasonTime); } }

		public Server(string docsDir)
		{
			Docs = new Docs(docsDir);
			net.protocolVersion = new System.Guid("f54d35fd-b316-4eab-b9d4-f975fe920fe3");
			net.AttachProxy(proxy);
			net.AttachStub(stub);
			net.ClientJoinHandler = h => Log("join " + h);
			net.ClientLeaveHandler = OnLeave;
			net.WarningHandler = e => Log("warning " + e);
			Wire();
			WireBattles();
		}

		public void Start(int loginPort, int gamePort)
		{
			LoginPort = net.Start(loginPort);
			GamePort = gamePort == loginPort && gamePort != 0 ? LoginPort : net.Start(gamePort);
			Log("login port " + LoginPort + ", game port " + GamePort + ", docs " + Docs.Dir);
		}

		public void Stop() { net.Stop(); }

		// The record of a player id, or null.
		public Record Get(string playerId)
		{
			lock (net.SyncRoot) return records.TryGetValue(playerId ?? "", out Record r) ? r : null;
		}

		// A known player (login answers check 1), made as registration makes it.
		public Record Create(string playerId, string name)
		{
			lock (net.SyncRoot) return Get(playerId) ?? NewRecord(playerId, name);
		}

		static void Log(string text) { Console.WriteLine("[GameServer] " + text); }

		// Runs an action later under the server's lock.
		void Later(double seconds, Action action)
		{
			Task.Delay(TimeSpan.FromSeconds(Math.Max(0, seconds))).ContinueWith(_ =>
			{
				lock (net.SyncRoot)
				{
					try { action(); }
					catch (Exception e) { Log("timer: " + e); }
				}
			});
		}

		Record NewRecord(string id, string name)
		{
			Record r = new Record { guid = id, name = name ?? id };
			r.gun = Docs.Common("tutorial_GunID");
			r.character = Docs.Common("tutorial_CharID");
			r.icon = Docs.Common("start_iconID");
			r.guns[r.gun] = 0;
			r.chars[r.character] = 0;
			r.icons.Add(r.icon);
			records[id] = r;
			return r;
		}

		// The record a request names; an unknown id gets a default record.
		Record R(string id, HostID host = HostID.HostID_None)
		{
			Record r = records.TryGetValue(id ?? "", out Record x) ? x : NewRecord(id ?? "", id);
			r.Tick(ApPeriod);
			if (host != HostID.HostID_None) r.host = host;
			return r;
		}

		Record ByName(string name) { return records.Values.FirstOrDefault(r => r.name == name); }

		// The premium shop: one premium gun row at a time, the next one at each ShopPeriod.
		Dictionary<int, CRemoteOrderShopData_S> ShopOrder()
		{
			var rows = Docs.Keys("ShopTable").Where(k => Docs.Str("ShopTable", k, "type") == "PREMIUM_GUN").ToList();
			var order = new Dictionary<int, CRemoteOrderShopData_S>();
			if (rows.Count > 0) order[0] = new CRemoteOrderShopData_S { shop_id = int.Parse(rows[(int)((Record.Now - started) / ShopPeriod % rows.Count)]) };
			return order;
		}

		public int ShopPeriod = 86400;   // s between premium ("order") shop changes
		int ShopTime { get { return (int)(ShopPeriod - (Record.Now - started) % ShopPeriod); } }

		static Dictionary<int, T> Dict<T>(IEnumerable<T> items) { return items.Select((v, i) => (v, i)).ToDictionary(x => x.i, x => x.v); }

		// 4003 / 4004: the whole record (an empty one with an error).
		void SendUserData(HostID to, Record r, int error, bool register)
		{
			var user = new Dictionary<int, CRemoteUserData_S>();
			if (r != null) user[0] = r.UserData(ApPeriod);
			var ch = r == null ? new List<int>() : r.chapters.Keys.ToList();
			var lv = r == null ? new List<int>() : ch.Select(c => r.chapters[c]).ToList();
			var rk = r == null ? new List<int>() : ch.Select(c => r.chapters[c] >= Docs.ChapterLevels(c) ? 1 : 0).ToList();
			var chars = r == null ? new Dictionary<int, CRemoteCharacterData_S>() : r.CharList();
			var guns = r == null ? new Dictionary<int, CRemoteGunData_S>() : r.GunList();
			var icons = r == null ? new List<int>() : new List<int>(r.icons);
			var quests = r == null ? new List<int>() : new List<int>(r.quests);
			int review = r != null && r.reviewed ? 1 : 0, cReward = r != null && r.AttendedToday ? 1 : 0, cCur = r == null ? 0 : r.attendDays;
			HostID[] hosts = { to };
			if (register)
				proxy.ResponseResigterUserData(hosts, Ctx, user, error, ch, lv, rk, chars, icons, quests, review, SeasonLeft, guns, cReward, cCur, ShopOrder(), ShopTime, false);
			else
				proxy.ResponseUserData(hosts, Ctx, user, error, ch, lv, rk, chars, icons, quests, review, SeasonLeft, guns, cReward, cCur, ShopOrder(), ShopTime, false);
			if (r != null) r.ghostPoint = 0;   // the ghost's points are shown once (MainUI)
		}

		// A mail's reward, as the client grants it on its side (MailTable).
		void Grant(Record r, int letter)
		{
			int v = Docs.Int("LetterTable", letter, "value");
			switch (Docs.Str("LetterTable", letter, "itemID"))
			{
				case "GOLD": r.gold += v; break;
				case "CASH": r.cash += v; break;
				case "ORDER": r.order += v; break;
				case "STAT": r.statPoints += v; break;
				case "ICON": if (!r.icons.Contains(v)) r.icons.Add(v); break;
				case "GUN": if (!r.guns.ContainsKey(v)) r.guns[v] = 0; break;
				case "CHARACTER":
					if (!r.chars.ContainsKey(v)) r.chars[v] = 0;
					int bonus = Docs.Int("LetterTable", letter, "bonus");
					if (bonus != 0 && !r.chars.ContainsKey(bonus)) r.chars[bonus] = 0;
					break;
			}
		}

		// 3024: checks and applies a ShopTable row the way ShopTable.Buy does on the client.
		int Buy(Record r, int shopId)
		{
			const string T = "ShopTable";
			if (!Docs.Has(T, shopId)) return 1;
			string type = Docs.Str(T, shopId, "type");
			int value = Docs.Int(T, shopId, "value"), pg = Docs.Int(T, shopId, "price_gold"), pc = Docs.Int(T, shopId, "price_cristal"), po = Docs.Int(T, shopId, "price_order");
			bool gun = type.Contains("GUN"), chr = type.Contains("CHAR");
			if (gun && r.guns.ContainsKey(value)) return 204;
			if (chr && r.chars.ContainsKey(value)) return 205;
			if (type == "ICON" && r.icons.Contains(value)) return 206;
			if (gun && Docs.Int(T, shopId, "buygrade") > Docs.GradeIndex(r.pvpCount)) return 207;
			if (r.gold < pg) return 100;
			if (r.cash < pc) return 102;
			if (r.order < po) return 105;
			r.gold -= pg; r.cash -= pc; r.order -= po;
			if (gun) r.guns[value] = 0;
			else if (chr) r.chars[value] = 0;
			else if (type == "ICON") r.icons.Add(value);
			else if (type == "GOLD") r.gold += value;
			else if (type == "BULLET") r.ap = r.apMax;
			return 0;
		}

		// 3048 / 3057: one level up, paid with the upgrade table's cost of the current level.
		int LevelUp(Record r, Dictionary<int, int> owned, int id, string table, out int level)
		{
			if (!owned.TryGetValue(id, out level)) return 1;
			int cost = Docs.UpgradeCost(table, level);
			if (cost < 0) return 104;
			if (r.gold < cost) return 100;
			r.gold -= cost;
			owned[id] = ++level;
			return 0;
		}

		// Each board's places (guid -> place) at its previous request: the rows' moves are told against them.
		readonly Dictionary<int, Dictionary<string, int>> places = new Dictionary<int, Dictionary<string, int>>();

		// moved: the player's own move since the board's previous request (RankingUI shows up > 0, down < 0, none 0).
		Dictionary<int, CRemoteUserRanking_S> Ranking(int toggle, Record me, out int place, out int moved)
		{
			IEnumerable<Record> rs = records.Values;
			IOrderedEnumerable<Record> all = toggle == 1 ? rs.Where(r => r.taBest > 0).OrderBy(r => r.taBest)
				: toggle == 2 ? rs.OrderByDescending(r => r.seasonWins)
				: rs.OrderByDescending(r => r.rankPoint);
			List<Record> list = all.ThenBy(r => r.name).Take(100).ToList();
			place = list.IndexOf(me) + 1;
			var old = places.TryGetValue(toggle, out var o) ? o : new Dictionary<string, int>();
			Func<Record, int, int> move = (r, now) => now > 0 && old.TryGetValue(r.guid, out int was) ? was - now : 0;
			moved = move(me, place);
			places[toggle] = list.Select((r, i) => (r, i)).ToDictionary(x => x.r.guid, x => x.i + 1);
			return Dict(list.Select((r, i) => new CRemoteUserRanking_S
			{
				name = r.name, rank = r.Rank, rank_point = r.rankPoint, pvp_count = r.pvpCount, old_rank = move(r, i + 1), country = r.country,
				gun_id = r.gun, gun_level = r.GunLevel, time_attack = r.taBest, ta_old_rank = move(r, i + 1), season_win_cct = r.seasonWins,
			}));
		}

		void Wire()
		{
			var s = stub;
			var p = proxy;

			// (1) Start-up.
			s.ReqeustLoginCheck = (h, c, ver) => { lastVer = string.IsNullOrEmpty(ver) ? lastVer : ver; p.ResponseLoginCheck(h, Ctx, ver, Check, Host, GamePort); return true; };
			s.RequestUserLogin = (h, c, id, token, mobile, pay) =>
			{
				bool known = records.ContainsKey(id ?? "");
				if (known) R(id, h);
				p.ResponseUserLogin(h, Ctx, known ? 1 : 0, 0, Version ?? lastVer, new Dictionary<int, CRemoteNoticeData_S>(), VerifyMode, id);
				return true;
			};
			s.RequestUserData = (h, c, id, pay) => { SendUserData(h, R(id, h), 0, false); return true; };
			s.RequestUserRegister = (h, c, id, name, country, pay) =>
			{
				Record other = ByName(name);
				if (string.IsNullOrEmpty(name) || (other != null && other.guid != id)) { SendUserData(h, null, 3, true); return true; }
				bool fresh = !records.ContainsKey(id ?? "");
				Record r = R(id, h);
				r.name = name;
				r.country = string.IsNullOrEmpty(country) ? r.country : country;
				if (fresh && Docs.Has("LetterTable", TutorialLetter)) r.AddGift(TutorialLetter);
				SendUserData(h, r, 0, true);
				return true;
			};

			// (2) Hub, shop, equipment.
			s.RequestShopSend = (h, c, id, shop) => { p.ResponseShopSend(h, Ctx, shop, Buy(R(id, h), shop)); return true; };
			s.ReqeustEquip = (h, c, id, type, item) =>
			{
				Record r = R(id, h);
				bool own = type == 0 ? r.guns.ContainsKey(item) : type == 1 ? r.chars.ContainsKey(item) : type == 2 && r.icons.Contains(item);
				if (own) { if (type == 0) r.gun = item; else if (type == 1) r.character = item; else r.icon = item; }
				p.ResponseEquip(h, Ctx, type, item, own ? 0 : 1);
				return true;
			};
			s.ReqeustGunLevel = (h, c, id, gun, up) =>
			{
				Record r = R(id, h);
				int e = LevelUp(r, r.guns, gun, "GunUpgradeTable", out int lv);
				p.ResponseGunLevel(h, Ctx, r.gold, lv, gun, e);
				return true;
			};
			s.ReqeustCharacterLevel = (h, c, id, chr, up) =>
			{
				Record r = R(id, h);
				int e = LevelUp(r, r.chars, chr, "CharacterUpgradeTable", out int lv);
				p.ResponseCharacterLevel(h, Ctx, r.gold, lv, chr, e);
				return true;
			};
			s.RequestStatSend = (h, c, id, a, b, d, e) =>
			{
				Record r = R(id, h);
				int[] add = { a, b, d, e };
				int max = Docs.Common("status_max");
				bool bad = add.Any(x => x < 0) || add.Sum() > r.statPoints || (max > 0 && add.Where((x, i) => r.stats[i] + x > max).Any());
				if (!bad) { for (int i = 0; i < 4; i++) r.stats[i] += add[i]; r.statPoints -= add.Sum(); }
				p.ResponseStatSend(h, Ctx, r.stats[0], r.stats[1], r.stats[2], r.stats[3], r.statPoints, bad ? 1 : 0);
				return true;
			};
			s.RequestStatReset = (h, c, id) =>
			{
				Record r = R(id, h);
				int cost = Docs.Common("status_reset_cost");
				bool ok = r.gold >= cost;
				if (ok) { r.gold -= cost; r.statPoints += r.stats.Sum(); r.stats = new int[4]; }
				p.ResponseStatReset(h, Ctx, r.stats[0], r.stats[1], r.stats[2], r.stats[3], r.statPoints, r.gold, ok ? 0 : 102);
				return true;
			};
			s.RequestCountryChange = (h, c, id, country) => { R(id, h).country = country; p.ResponseCountryChange(h, Ctx, 0); return true; };
			s.RequestOrderTime = (h, c) => { p.ResponseOrderTime(new[] { h }, Ctx, ShopTime, ShopOrder(), 0); return true; };
			s.RequestAdSend = (h, c, id) => { Record r = R(id, h); r.ap = Math.Max(r.ap, r.apMax); p.ResponseAdSend(h, Ctx, r.ap, 0); return true; };
			s.RequestAdMoneySend = (h, c, id) => { R(id, h).AddGift(Docs.Common("unityad_goldReward")); p.ResponseAdMoneySend(new[] { h }, Ctx, 0); return true; };
			s.ReqeustOfferWallReward = (h, c, id, v) => { Record r = R(id, h); r.cash += v; p.ResponseOfferWallReward(h, Ctx, r.cash, v, 0); return true; };
			s.RequestGoogleReviewCheck = (h, c, id) =>
			{
				Record r = R(id, h);
				int e = r.reviewed ? 6 : 0;
				if (!r.reviewed) { r.reviewed = true; r.cash += Docs.Common("review_reward"); }
				p.ResponseGoogleReviewCheck(h, Ctx, r.cash, e);
				return true;
			};
			s.RequestCrossShockReward = (h, c, id, n) => { Record r = R(id, h); p.ResponseCrossShockReward(h, Ctx, r.cash, 0, 0); return true; };
			// Store receipts: the product's crystals (PurchaseTable), no verification.
			Func<Record, string, int> crystals = (r, product) =>
			{
				if (!Docs.Has("PurchaseTable", product ?? "")) return 1;
				r.cash += Docs.Int("PurchaseTable", product, "crystal");
				return 0;
			};
			s.RequestInappBillingVerify = (h, c, id, type, data, product, sig, pay) => { Record r = R(id, h); int e = crystals(r, product); p.ResponseInappBillingVerify(h, Ctx, product, r.cash, e); return true; };
			s.RequestNaverInappBillingVerify = (h, c, id, type, data, product, sig) => { Record r = R(id, h); int e = crystals(r, product); p.ResponseNaverInappBillingVerify(h, Ctx, product, r.cash, e); return true; };
			s.RequestTstoreInappBillingVerify = (h, c, id, type, tx, product, sig) => { Record r = R(id, h); int e = crystals(r, product); p.ResponseTstoreInappBillingVerify(h, Ctx, product, r.cash, e); return true; };
			s.RequestIosInappBillingVerify = (h, c, id, type, receipt, product, pay) => { Record r = R(id, h); int e = crystals(r, product); p.ResponseIosInappBillingVerify(new[] { h }, Ctx, product, r.cash, e); return true; };

			// (3) Mail, attendance, quests, rankings, coupons.
			s.ReqeustGiftList = (h, c, id) =>
			{
				Record r = R(id, h);
				foreach (int old in r.gifts.Values.Where(g => g.until <= Record.Now).Select(g => g.id).ToList()) r.gifts.Remove(old);
				p.ResponseGiftList(h, Ctx, Dict(r.gifts.Values.Select(g => new CRemoteGiftData_S { id = g.id, time = (int)(g.until - Record.Now), gift_id = g.giftId, rank_value = g.rankValue })), 0);
				return true;
			};
			s.ReqeustGiftSend = (h, c, id, letter, handle) =>
			{
				Record r = R(id, h);
				bool ok = r.gifts.TryGetValue(handle, out Gift g);
				if (ok) { r.gifts.Remove(handle); Grant(r, g.giftId); }
				p.ResponseGiftSend(h, Ctx, handle, ok ? 0 : 1);
				return true;
			};
			s.RequestWeekRewardSend = (h, c, id) =>
			{
				Record r = R(id, h);
				if (!r.AttendedToday)
				{
					r.attendDate = DateTime.UtcNow.Date;
					r.attendDays = r.attendDays % 7 + 1;
					if (Docs.Has("LetterTable", AttendLetter)) r.AddGift(AttendLetter);
				}
				p.ResponseWeekRewardSend(new[] { h }, Ctx, 1, r.attendDays, 0);
				return true;
			};
			s.RequestQuestSend = (h, c, id, quest) =>
			{
				Record r = R(id, h);
				bool ok = Docs.Has("AchieveTable", quest) && !r.quests.Contains(quest);
				if (ok) { r.quests.Add(quest); r.AddGift(Docs.Int("AchieveTable", quest, "reward_letter_id")); }
				p.ResponseQuestSend(h, Ctx, quest, ok ? 0 : 1);
				return true;
			};
			// A coupon code is a LetterTable id, optionally with its last day ("9007-20261231"), good once per player.
			s.RequestCouponSend = (h, c, id, code) =>
			{
				Record r = R(id, h);
				string[] part = (code ?? "").Split('-');
				bool ended = part.Length > 1 && DateTime.TryParseExact(part[1], "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime last) && last < DateTime.UtcNow.Date;
				int e = !int.TryParse(part[0], out int letter) || !Docs.Has("LetterTable", letter) ? 700 : r.coupons.Contains(code) ? 701 : ended ? 702 : 0;
				if (e == 0) { r.coupons.Add(code); r.AddGift(letter); }
				p.ResponseCouponSend(h, Ctx, e);
				return true;
			};
			s.RequestRankList = (h, c, id, toggle) =>
			{
				var list = Ranking(toggle, R(id, h), out int place, out int moved);
				p.ResponseRankList(h, Ctx, list, place, SeasonLeft, toggle, moved, 0);
				return true;
			};
			s.RequestSeasonOffCheck = (h, c) => { p.ResponseSeasonOffCheck(new[] { h }, Ctx, false); return true; };

			// (4) Campaign, time attack, mini game.
			s.RequestCamPaignStart = (h, c, id, chapter) =>
			{
				Record r = R(id, h);
				string row = Docs.AiRow(chapter, Math.Min(r.chapters.TryGetValue(chapter, out int lv) ? lv : 0, Math.Max(0, Docs.ChapterLevels(chapter) - 1)));
				int cost = row == null ? 0 : Docs.Int("AiTable", row, "cost");
				bool ok = r.ap >= cost;
				if (ok) r.SpendAp(cost);
				p.ResponseCamPaignStart(h, Ctx, r.ap, r.Stat(), r.GunLevel, ok ? 0 : 101);
				return true;
			};
			s.RequestCamPaignResult = (h, c, id, chapter, level, win) =>
			{
				Record r = R(id, h);
				string row = Docs.AiRow(chapter, level);
				// Only a level not cleared yet pays its reward (ResultUI_Campaign: IsClearStage).
				if (win == 1 && row != null && level >= (r.chapters.TryGetValue(chapter, out int cur) ? cur : 0))
				{
					r.gold += Docs.Int("AiTable", row, "gold");
					r.statPoints += Docs.Int("AiTable", row, "stat");
					r.chapters[chapter] = Math.Min(Docs.ChapterLevels(chapter), level + 1);
				}
				// A win spins the roulette (ResultUI_Campaign reads it on every win): gold prizes of the level, one drawn here.
				int g = Math.Max(10, Docs.Int("AiTable", row ?? "", "gold")), pick = win == 1 ? random.Next(4) : 0;
				var prob = win != 1 ? new Dictionary<int, CRemoteProbData_S> { [0] = new CRemoteProbData_S { prob_id = -1 } }
					: Dict(new[] { g / 10, g / 5, g / 2, g }.Select(v => new CRemoteProbData_S { prob_id = 0, prob_value = v }));
				if (win == 1) r.gold += prob[pick].prob_value;
				p.ResponseCamPaignResult(h, Ctx, r.gold, level, 0f, pick, prob, 0);
				return true;
			};
			s.RequestTimeAttackStart = (h, c, id) =>
			{
				Record r = R(id, h);
				bool ok = r.ap >= Docs.Common("timeAttack_NeedPoint");
				if (ok) r.SpendAp(Docs.Common("timeAttack_NeedPoint"));
				p.ResponseTimeAttackStart(h, Ctx, r.ap, r.Stat(), r.GunLevel, ok ? 0 : 101);
				return true;
			};
			s.RequestTimeAttackResult = (h, c, id, t1, t2, t3, t4) =>
			{
				Record r = R(id, h);
				float[] t = { t1, t2, t3, t4 };
				for (int i = 0; i < 4; i++) if (t[i] > 0 && (r.taBestRounds[i] <= 0 || t[i] < r.taBestRounds[i])) r.taBestRounds[i] = t[i];
				float total = t.Sum();
				if (total > 0 && (r.taBest <= 0 || total < r.taBest)) r.taBest = total;
				p.ResponseTimeAttackResult(h, Ctx, 0);
				return true;
			};
			s.RequestMiniGameStart = (h, c, id) =>
			{
				Record r = R(id, h);
				bool ok = r.ticket > 0;
				if (ok && --r.ticket == 0) r.ticketStamp = Record.Now;
				p.ResponseMiniGameStart(new[] { h }, Ctx, r.ticket, r.gold, r.order, new List<int>(), ok ? 0 : 1);
				return true;
			};
			s.RequestMiniGameAD = (h, c, id) =>
			{
				Record r = R(id, h);
				bool ok = !r.miniGameAd;
				r.miniGameAd = true;
				p.ResponseMiniGameAD(new[] { h }, Ctx, r.ticket, r.gold, r.order, new List<int>(), ok ? 0 : 1);
				return true;
			};
			s.RequestMiniGameResuelt = (h, c, id, hits) =>
			{
				Record r = R(id, h);
				r.gold += Math.Max(0, hits) * MiniGoldPerHit;
				r.order += Math.Max(0, hits) / MiniHitsPerOrder;
				p.ResponseMiniGameResult(new[] { h }, Ctx, r.ticket, r.gold, r.order, 0);
				return true;
			};
		}
	}
}
