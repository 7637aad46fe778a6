/*
 * Serialises the game's network records to and from a Proud message and reads them back. Each
 * public Read or Write overload either handles one record directly or passes a dictionary to the
 * generic ReadDict or WriteDict, together with the matching per-record Fields (read) or Put
 * (write) method. Each record type's Fields and Put must name the same fields in the same order,
 * because nothing in the message marks where one field ends. Writes turn null collections and null
 * records into a zero count or a default record, so the byte layout always matches what the reads
 * expect.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

/// <summary>
/// Marshaler for the game's records. The generated S2C Proxy/Stub write and read collections and records with it.
/// List&lt;int&gt; = int count + values, Dictionary&lt;int, T&gt; = int count + (int key, T's fields) repeated,
/// a record = its fields in declaration order. Reads never return null: on a short message they hold only what was read
/// so far and return false.
/// </summary>
public static class Custom_Marshaler
{
	/// <summary>
	/// T comes from the out parameter's type, and the Fields method group then binds to the
	/// overload taking that record type, so each line here picks its own field list.
	/// </summary>
	public static bool Read(Message msg, out Dictionary<int, CRemoteNoticeData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteUserData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteCharacterData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteGunData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteOrderShopData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteProbData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteGiftData_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteUserFollow_S> b) { return ReadDict(msg, out b, Fields); }
	public static bool Read(Message msg, out Dictionary<int, CRemoteUserRanking_S> b) { return ReadDict(msg, out b, Fields); }

	/// <summary>
	/// On failure the record is still returned: the fields read before the short point keep their
	/// values and the rest keep their defaults.
	/// </summary>
	public static bool Read(Message msg, out CRemoteStatData_S b)
	{
		b = new CRemoteStatData_S();
		return Fields(msg, b);
	}

	public static bool Read(Message msg, out CRemoteUserFollow_S b)
	{
		b = new CRemoteUserFollow_S();
		return Fields(msg, b);
	}

	/// <summary>
	/// Example: a message with count 3 followed by only 5 and 7 gives b = [5, 7] and false. A
	/// negative count skips the loop and returns an empty list with true.
	/// </summary>
	public static bool Read(Message msg, out List<int> b)
	{
		b = new List<int>();
		int count;
		if (!Marshaler.Read(msg, out count))
			return false;
		for (int i = 0; i < count; i++)
		{
			int value;
			if (!Marshaler.Read(msg, out value))
				return false;
			b.Add(value);
		}
		return true;
	}

	public static void Write(Message msg, Dictionary<int, CRemoteNoticeData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteUserData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteCharacterData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteGunData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteOrderShopData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteProbData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteGiftData_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteUserFollow_S> b) { WriteDict(msg, b, Put); }
	public static void Write(Message msg, Dictionary<int, CRemoteUserRanking_S> b) { WriteDict(msg, b, Put); }
	/// <summary>
	/// A null record is written as a default instance, so the reader still finds every field in
	/// place.
	/// </summary>
	public static void Write(Message msg, CRemoteStatData_S b) { Put(msg, b ?? new CRemoteStatData_S()); }
	public static void Write(Message msg, CRemoteUserFollow_S b) { Put(msg, b ?? new CRemoteUserFollow_S()); }

	public static void Write(Message msg, List<int> b)
	{
		// A null list and an empty list both go out as count 0, so the reader cannot tell them
		// apart and gets an empty list either way.
		Marshaler.Write(msg, b == null ? 0 : b.Count);
		if (b != null)
			foreach (int value in b)
				Marshaler.Write(msg, value);
	}

	// An entry cut off midway is dropped.
	static bool ReadDict<T>(Message msg, out Dictionary<int, T> b, Func<Message, T, bool> fields) where T : new()
	{
		// Duplicate keys overwrite earlier entries through the indexer, so the dictionary can hold
		// fewer entries than count. A negative count gives an empty dictionary and true.
		b = new Dictionary<int, T>();
		int count;
		if (!Marshaler.Read(msg, out count))
			return false;
		for (int i = 0; i < count; i++)
		{
			int key;
			// A fresh instance per entry keeps entries from sharing one object. The new()
			// constraint is what allows this line.
			T item = new T();
			if (!Marshaler.Read(msg, out key) || !fields(msg, item))
				return false;
			b[key] = item;
		}
		return true;
	}

	/// <summary>
	/// The class constraint is needed for the null check on pair.Value below. The count comes from
	/// the same dictionary that is enumerated, so it always equals the number of entries written.
	/// </summary>
	static void WriteDict<T>(Message msg, Dictionary<int, T> b, Action<Message, T> fields) where T : class, new()
	{
		Marshaler.Write(msg, b == null ? 0 : b.Count);
		if (b != null)
			foreach (KeyValuePair<int, T> pair in b)
			{
				Marshaler.Write(msg, pair.Key);
				// A null value is written as a default record rather than skipped, so the key and
				// the count stay consistent for the reader.
				fields(msg, pair.Value ?? new T());
			}
	}

	static bool Fields(Message m, CRemoteNoticeData_S b)
	{
		// && stops at the first failed read, so the later fields keep their defaults. The order
		// here must match Put below.
		return Marshaler.Read(m, out b.title) && Marshaler.Read(m, out b.decription) && Marshaler.Read(m, out b.date);
	}

	static void Put(Message m, CRemoteNoticeData_S b)
	{
		Marshaler.Write(m, b.title); Marshaler.Write(m, b.decription); Marshaler.Write(m, b.date);
	}

	/// <summary>
	/// Each of these two-field records is read and written as id then level or value. Edit the
	/// Fields and Put on a line pair together.
	/// </summary>
	static bool Fields(Message m, CRemoteCharacterData_S b) { return Marshaler.Read(m, out b.char_id) && Marshaler.Read(m, out b.char_level); }
	static void Put(Message m, CRemoteCharacterData_S b) { Marshaler.Write(m, b.char_id); Marshaler.Write(m, b.char_level); }
	static bool Fields(Message m, CRemoteGunData_S b) { return Marshaler.Read(m, out b.gun_id) && Marshaler.Read(m, out b.gun_level); }
	static void Put(Message m, CRemoteGunData_S b) { Marshaler.Write(m, b.gun_id); Marshaler.Write(m, b.gun_level); }
	static bool Fields(Message m, CRemoteOrderShopData_S b) { return Marshaler.Read(m, out b.shop_id) && Marshaler.Read(m, out b.shop_value); }
	static void Put(Message m, CRemoteOrderShopData_S b) { Marshaler.Write(m, b.shop_id); Marshaler.Write(m, b.shop_value); }
	static bool Fields(Message m, CRemoteProbData_S b) { return Marshaler.Read(m, out b.prob_id) && Marshaler.Read(m, out b.prob_value); }
	static void Put(Message m, CRemoteProbData_S b) { Marshaler.Write(m, b.prob_id); Marshaler.Write(m, b.prob_value); }

	static bool Fields(Message m, CRemoteStatData_S b)
	{
		// Four stats in this order, which Put below repeats exactly.
		return Marshaler.Read(m, out b.reload_speed) && Marshaler.Read(m, out b.aim_speed) && Marshaler.Read(m, out b.aim_size) && Marshaler.Read(m, out b.parts_speed);
	}

	static void Put(Message m, CRemoteStatData_S b)
	{
		Marshaler.Write(m, b.reload_speed); Marshaler.Write(m, b.aim_speed); Marshaler.Write(m, b.aim_size); Marshaler.Write(m, b.parts_speed);
	}

	static bool Fields(Message m, CRemoteGiftData_S b)
	{
		return Marshaler.Read(m, out b.id) && Marshaler.Read(m, out b.time) && Marshaler.Read(m, out b.gift_id) && Marshaler.Read(m, out b.rank_value);
	}

	static void Put(Message m, CRemoteGiftData_S b)
	{
		Marshaler.Write(m, b.id); Marshaler.Write(m, b.time); Marshaler.Write(m, b.gift_id); Marshaler.Write(m, b.rank_value);
	}

	static bool Fields(Message m, CRemoteUserFollow_S b)
	{
		// Seven fields. This list serves both a single follow record and each entry of the follow
		// dictionary, so a change here affects both.
		return Marshaler.Read(m, out b.f_guid) && Marshaler.Read(m, out b.f_name) && Marshaler.Read(m, out b.f_level) && Marshaler.Read(m, out b.f_rank)
			&& Marshaler.Read(m, out b.f_win) && Marshaler.Read(m, out b.f_lose) && Marshaler.Read(m, out b.pvp_count);
	}

	static void Put(Message m, CRemoteUserFollow_S b)
	{
		Marshaler.Write(m, b.f_guid); Marshaler.Write(m, b.f_name); Marshaler.Write(m, b.f_level); Marshaler.Write(m, b.f_rank);
		Marshaler.Write(m, b.f_win); Marshaler.Write(m, b.f_lose); Marshaler.Write(m, b.pvp_count);
	}

	static bool Fields(Message m, CRemoteUserRanking_S b)
	{
		// Eleven fields. The order differs from the field names' grouping: pvp_count comes before
		// old_rank, and the time-attack fields come last.
		return Marshaler.Read(m, out b.name) && Marshaler.Read(m, out b.rank) && Marshaler.Read(m, out b.rank_point) && Marshaler.Read(m, out b.pvp_count)
			&& Marshaler.Read(m, out b.old_rank) && Marshaler.Read(m, out b.country) && Marshaler.Read(m, out b.gun_id) && Marshaler.Read(m, out b.gun_level)
			&& Marshaler.Read(m, out b.time_attack) && Marshaler.Read(m, out b.ta_old_rank) && Marshaler.Read(m, out b.season_win_cct);
	}

	static void Put(Message m, CRemoteUserRanking_S b)
	{
		Marshaler.Write(m, b.name); Marshaler.Write(m, b.rank); Marshaler.Write(m, b.rank_point); Marshaler.Write(m, b.pvp_count);
		Marshaler.Write(m, b.old_rank); Marshaler.Write(m, b.country); Marshaler.Write(m, b.gun_id); Marshaler.Write(m, b.gun_level);
		Marshaler.Write(m, b.time_attack); Marshaler.Write(m, b.ta_old_rank); Marshaler.Write(m, b.season_win_cct);
	}

	static bool Fields(Message m, CRemoteUserData_S b)
	{
		// The longest chain. A field added or moved here must go to the same position in Put
		// below, or every field after it is read from the wrong offset.
		return Marshaler.Read(m, out b.m_Guid) && Marshaler.Read(m, out b.m_UserId) && Marshaler.Read(m, out b.m_Level) && Marshaler.Read(m, out b.m_Rank)
			&& Marshaler.Read(m, out b.m_RankPoint) && Marshaler.Read(m, out b.m_Money) && Marshaler.Read(m, out b.m_Cash) && Marshaler.Read(m, out b.order_money)
			&& Marshaler.Read(m, out b.m_PointCur) && Marshaler.Read(m, out b.m_PointMax) && Marshaler.Read(m, out b.m_PointTime) && Marshaler.Read(m, out b.m_WinLocal)
			&& Marshaler.Read(m, out b.m_LoseLocal) && Marshaler.Read(m, out b.m_character) && Marshaler.Read(m, out b.m_gun) && Marshaler.Read(m, out b.m_pvp_best_time)
			&& Marshaler.Read(m, out b.m_win_consecutive) && Marshaler.Read(m, out b.m_icon) && Marshaler.Read(m, out b.total_match) && Marshaler.Read(m, out b.m_rank_point_acm)
			&& Marshaler.Read(m, out b.m_gost_make_sum) && Marshaler.Read(m, out b.m_WinRank) && Marshaler.Read(m, out b.m_time_attack_acm) && Marshaler.Read(m, out b.gift_check)
			&& Marshaler.Read(m, out b.gost_point) && Marshaler.Read(m, out b.m_rank_acm) && Marshaler.Read(m, out b.season_win_cct) && Marshaler.Read(m, out b.m_country)
			&& Marshaler.Read(m, out b.ticket) && Marshaler.Read(m, out b.ticket_time) && Marshaler.Read(m, out b.minigame_ad) && Marshaler.Read(m, out b.m_gost_time)
			&& Marshaler.Read(m, out b.m_gost_guntime) && Marshaler.Read(m, out b.m_TimeAttack_time) && Marshaler.Read(m, out b.m_TimeAttack_first_time)
			&& Marshaler.Read(m, out b.m_TimeAttack_second_time) && Marshaler.Read(m, out b.m_TimeAttack_Third_time) && Marshaler.Read(m, out b.m_TimeAttack_fourth_time)
			&& Marshaler.Read(m, out b.m_reroad_speed) && Marshaler.Read(m, out b.m_aim_speed) && Marshaler.Read(m, out b.m_aim_size) && Marshaler.Read(m, out b.m_parts_speed)
			&& Marshaler.Read(m, out b.m_stat_sum);
	}

	/// <summary>
	/// Mirrors Fields above field for field. Each Write call appends in sequence, so the line
	/// breaks carry no meaning, only the order does.
	/// </summary>
	static void Put(Message m, CRemoteUserData_S b)
	{
		Marshaler.Write(m, b.m_Guid); Marshaler.Write(m, b.m_UserId); Marshaler.Write(m, b.m_Level); Marshaler.Write(m, b.m_Rank);
		Marshaler.Write(m, b.m_RankPoint); Marshaler.Write(m, b.m_Money); Marshaler.Write(m, b.m_Cash); Marshaler.Write(m, b.order_money);
		Marshaler.Write(m, b.m_PointCur); Marshaler.Write(m, b.m_PointMax); Marshaler.Write(m, b.m_PointTime); Marshaler.Write(m, b.m_WinLocal);
		Marshaler.Write(m, b.m_LoseLocal); Marshaler.Write(m, b.m_character); Marshaler.Write(m, b.m_gun); Marshaler.Write(m, b.m_pvp_best_time);
		Marshaler.Write(m, b.m_win_consecutive); Marshaler.Write(m, b.m_icon); Marshaler.Write(m, b.total_match); Marshaler.Write(m, b.m_rank_point_acm);
		Marshaler.Write(m, b.m_gost_make_sum); Marshaler.Write(m, b.m_WinRank); Marshaler.Write(m, b.m_time_attack_acm); Marshaler.Write(m, b.gift_check);
		Marshaler.Write(m, b.gost_point); Marshaler.Write(m, b.m_rank_acm); Marshaler.Write(m, b.season_win_cct); Marshaler.Write(m, b.m_country);
		Marshaler.Write(m, b.ticket); Marshaler.Write(m, b.ticket_time); Marshaler.Write(m, b.minigame_ad); Marshaler.Write(m, b.m_gost_time);
		Marshaler.Write(m, b.m_gost_guntime); Marshaler.Write(m, b.m_TimeAttack_time); Marshaler.Write(m, b.m_TimeAttack_first_time);
		Marshaler.Write(m, b.m_TimeAttack_second_time); Marshaler.Write(m, b.m_TimeAttack_Third_time); Marshaler.Write(m, b.m_TimeAttack_fourth_time);
		Marshaler.Write(m, b.m_reroad_speed); Marshaler.Write(m, b.m_aim_speed); Marshaler.Write(m, b.m_aim_size); Marshaler.Write(m, b.m_parts_speed);
		Marshaler.Write(m, b.m_stat_sum);
	}
}
