/*
 * Binds the native libproto accessors for activity records through P/Invoke. Each nested class
 * mirrors one record type, and every method takes an IntPtr handle to such a record. Extern
 * methods use Cdecl with an EntryPoint of the form Proto_Type_op_field, so the C# name can differ
 * from the exported one. Reading goes downward: a parent getter yields a child handle, scalar
 * getters read ints, has_ wrappers test presence, and string getters pass a pointer and a length
 * to utf8.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// The activity records outside C2SActivity (native/libproto/proto/Activity.proto) and Index, as
// ActivityData and ActivityCacheData read them. Handles from a get_/add_ belong to their parent.
public partial class Proto
{
	// The UTF-8 bytes that a native string getter points at, as a string.
	static string utf8(IntPtr ptr, int len)
	{
		// Allocates exactly len bytes. A len of 0 gives an empty string, and a negative len throws
		// before any copy is made.
		byte[] bytes = new byte[len];
		// Copying into a managed array means the returned string keeps no reference to native
		// memory once the call ends.
		Marshal.Copy(ptr, bytes, 0, len);
		// Invalid UTF-8 bytes decode to replacement characters instead of raising an exception.
		return Encoding.UTF8.GetString(bytes);
	}

	/// <summary>
	/// One int: a remaining time, an index or a player sn, as the part holding it says.
	/// </summary>
	public class Index
	{
		/// <summary>
		/// set_index is the only setter in this file; every other accessor here only reads.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Index_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		/// <summary>
		/// Returns the int as stored. Whatever it means is left to the part that holds this Index.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Index_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
	}
	/// <summary>
	/// A list of ints; also the award-flag mask: bit n is bit n%32 of value n/32.
	/// </summary>
	public class IntArray
	{
		/// <summary>
		/// The native name is size_value. Every list in this file pairs an X_size count with a
		/// get_X(obj, index) reader. Indices run from 0 to size - 1, and nothing on this side
		/// checks them.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_IntArray_size_value", CallingConvention = CallingConvention.Cdecl)] public static extern int value_size(IntPtr obj);
		/// <summary>
		/// In the award mask, flag 37 lies in value 1 (37 / 32) at bit 5 (37 % 32), so
		/// (get_value(obj, 1) &gt;&gt; 5) &amp; 1 tests it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_IntArray_get_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_value(IntPtr obj, int index);
	}
	public class RefID
	{
		/// <summary>
		/// Reads the single reference ID held by a RefID record.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RefID_get_refid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_refid(IntPtr obj);
	}
	/// <summary>
	/// The activity data sent at login: ActivityData.ReadX(ext) reads each part.
	/// </summary>
	public class ExtData
	{
		/// <summary>
		/// Each ExtData getter returns a handle into the ext record without checking that the part
		/// is present.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_limit_time_levelup", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_limit_time_levelup(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_mars_tower_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_mars_tower_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_online_arena", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_online_arena(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_tl_pay_amount_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_free_treasure_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_free_treasure_data(IntPtr obj);
		/// <summary>
		/// The raw int form stays private, and callers use the bool wrapper below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_has_group_territory", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_group_territory(IntPtr obj);
		/// <summary>
		/// True only for a raw 1. A 0, or any other value, reads as absent. The same rule holds for
		/// every has_ wrapper and every bool get_ wrapper in this file.
		/// </summary>
		public static bool has_group_territory(IntPtr obj) { return _has_group_territory(obj) == 1; }
		/// <summary>
		/// group_territory is the only ExtData part that has a presence test, so it can be checked
		/// with has_group_territory before this getter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_group_territory", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_group_territory(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_soul_levelup_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_soul_levelup_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_fight_val_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_fight_val_data(IntPtr obj);
		/// <summary>
		/// new_limit_time_levelup is a separate part from limit_time_levelup, with its own handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_new_limit_time_levelup", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_new_limit_time_levelup(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_horse_train_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_horse_train_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_equipment_val", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_equipment_val(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_act_sky_book", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_act_sky_book(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_star_point_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_star_point_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_wing_feed_back_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_wing_feed_back_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_level_fund", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_level_fund(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_month_card", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_month_card(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_online_gift_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_online_gift_data(IntPtr obj);
		/// <summary>
		/// tl_pay_amount_n1_data is a separate part from tl_pay_amount_data, and the two handles
		/// are not interchangeable.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_tl_pay_amount_n1_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_tl_pay_amount_n1_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_riding_alone_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_riding_alone_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_room_escape_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_room_escape_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ExtData_get_login_gift", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_login_gift(IntPtr obj);
	}
	/// <summary>
	/// Win, fail and draw counts each have a has_ flag, so an unset count can be told apart from a
	/// count of zero.
	/// </summary>
	public class OnlineArena
	{
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_has_win_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_win_count(IntPtr obj);
		public static bool has_win_count(IntPtr obj) { return _has_win_count(obj) == 1; }
		/// <summary>
		/// Read this after has_win_count. For an absent field, the native side decides what value
		/// comes back.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_get_win_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_win_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_has_fail_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_fail_count(IntPtr obj);
		public static bool has_fail_count(IntPtr obj) { return _has_fail_count(obj) == 1; }
		/// <summary>
		/// Pairs with has_fail_count above, under the same rule as the win count.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_get_fail_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fail_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_has_draw_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_draw_count(IntPtr obj);
		public static bool has_draw_count(IntPtr obj) { return _has_draw_count(obj) == 1; }
		/// <summary>
		/// Pairs with has_draw_count above, under the same rule.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_get_draw_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_draw_count(IntPtr obj);
	}
	/// <summary>
	/// Groups the offline arena's nested record types and has no accessors of its own.
	/// </summary>
	public class OfflineArena
	{
		public class RankInfo
		{
			/// <summary>
			/// Names come back as strings through utf8; sn, level, occupation, rank and fight value
			/// are plain ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
			/// <summary>
			/// The native getter writes the byte count into len and returns a pointer to the bytes.
			/// utf8 then copies them, so the pointer is used only during this call. Every string
			/// wrapper in this file works this way.
			/// </summary>
			public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		}
		public class FightRecord
		{
			/// <summary>
			/// A fight record holds the opponent's name, the rank change and two flags.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_FightRecord_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
			public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
			/// <summary>
			/// rank_change is returned as a raw int, and no sign convention is applied here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_FightRecord_get_rank_change", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank_change(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_FightRecord_get_win", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_win(IntPtr obj);
			/// <summary>
			/// win and active both follow the rule of true only for a raw 1.
			/// </summary>
			public static bool get_win(IntPtr obj) { return _get_win(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_FightRecord_get_active", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_active(IntPtr obj);
			public static bool get_active(IntPtr obj) { return _get_active(obj) == 1; }
		}
	}
	/// <summary>
	/// One tower row: player sn, name, level, fight value, and the finish level with its use time.
	/// </summary>
	public class MarsTowerInfo
	{
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
		public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_finish_level(IntPtr obj);
		/// <summary>
		/// use_time comes back as a raw int, and its unit is not converted here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_get_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_use_time(IntPtr obj);
	}
	public class MarsTowerRank
	{
		/// <summary>
		/// Counts the tower rank rows, and get_rank_info(obj, i) returns the handle of row i.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerRank_size_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerRank_get_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);
	}
	public class MarsTowerData
	{
		/// <summary>
		/// The player's own tower progress, a finish level and a use time, read without any has_
		/// check.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerData_get_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_finish_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerData_get_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_use_time(IntPtr obj);
	}
	public class TLPayAmountData
	{
		/// <summary>
		/// Returns a nested handle with the same field name. TLPayAmountData has no other
		/// accessors.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_get_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_tl_pay_amount_data(IntPtr obj);
	}
	public class ImperialContestInfo
	{
		/// <summary>
		/// player_sn, the two names, level, camp, fight value, rank and occupation are read without
		/// presence checks.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
		/// <summary>
		/// Player and group names both go through utf8, so each costs one copy from native memory.
		/// </summary>
		public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_player_lv", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_lv(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_player_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_camp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
		public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_fight_val", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_val(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
		/// <summary>
		/// score, round and medal are the optional fields. Test each one's has_ flag before reading
		/// its value.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_has_score", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_score(IntPtr obj);
		public static bool has_score(IntPtr obj) { return _has_score(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_has_round", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_round(IntPtr obj);
		public static bool has_round(IntPtr obj) { return _has_round(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_round", CallingConvention = CallingConvention.Cdecl)] public static extern int get_round(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_has_medal", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_medal(IntPtr obj);
		public static bool has_medal(IntPtr obj) { return _has_medal(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_get_medal", CallingConvention = CallingConvention.Cdecl)] public static extern int get_medal(IntPtr obj);
	}
	public class ImperialContestRank
	{
		/// <summary>
		/// Counts the contest rank rows, and get_rank_info(obj, i) returns the handle of row i.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestRank_size_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestRank_get_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);
	}
	public class FreeTreasureData
	{
		/// <summary>
		/// Score, kill count and four box counts, all read without presence checks.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_kill_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_kill_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_silver_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_silver_box_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_glod_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_glod_box_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_masonry_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_masonry_box_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_FreeTreasureData_get_king_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_king_box_count(IntPtr obj);
	}
	public class GroupFeteData
	{
		/// <summary>
		/// The fete count and the next fete count, as two plain ints.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_GroupFeteData_get_gfd_fete_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_gfd_fete_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_GroupFeteData_get_gfd_next_fete_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_gfd_next_fete_count(IntPtr obj);
	}
	public class ActGroupFeteData
	{
		/// <summary>
		/// IkonInfo gives a level, an exp value and a handle to its action history.
		/// </summary>
		public class IkonInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_exp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_exp(IntPtr obj);
			/// <summary>
			/// Returns a child handle owned by the IkonInfo record, not a copy.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_history_act", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_history_act(IntPtr obj);
		}
		public class HistoryAction
		{
			/// <summary>
			/// A history list: info_size entries, each read with get_info(obj, index).
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryAction_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryAction_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class HistoryInfo
		{
			/// <summary>
			/// The player name is decoded through utf8. action_index and timestamp are left as raw
			/// ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_action_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_action_index(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_timestamp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_timestamp(IntPtr obj);
		}
	}
	public class GroupTerritoryData
	{
		/// <summary>
		/// got_award_flag comes back as a bool, true only for a raw 1, so it is not a count.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_get_got_award_flag", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_got_award_flag(IntPtr obj);
		public static bool get_got_award_flag(IntPtr obj) { return _get_got_award_flag(obj) == 1; }
	}
	public class LuckyWheelRankInfo
	{
		/// <summary>
		/// One lucky wheel row: player sn, name and score.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
		public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
	}
	public class LuckyWheelRankList
	{
		/// <summary>
		/// Counts the wheel rank rows, and get_rank_info(obj, i) returns the handle of row i.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankList_size_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankList_get_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);
	}
	public class RidingRankInfo
	{
		/// <summary>
		/// One riding rank row: sn, name, level, fight value, finish level and use time.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
		public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_finish_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_get_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_use_time(IntPtr obj);
	}
	public class RidingAloneData
	{
		/// <summary>
		/// datas_size counts the entries, and get_datas(obj, i) returns the handle of entry i.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_size_datas", CallingConvention = CallingConvention.Cdecl)] public static extern int datas_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_get_datas", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_datas(IntPtr obj, int index);
		public class SchemaData
		{
			/// <summary>
			/// SchemaData reads one entry's schema type together with its finish level and use
			/// time.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_SchemaData_get_schema_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_schema_type(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_SchemaData_get_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_finish_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_SchemaData_get_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_use_time(IntPtr obj);
		}
	}
	public class RoomEscapeData
	{
		/// <summary>
		/// Only the finish level is read for room escape progress.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RoomEscapeData_get_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_finish_level(IntPtr obj);
	}
	public class RoomEscapeRank
	{
		/// <summary>
		/// Counts the room escape rank rows, and get_rank_info(obj, i) returns the handle of row i.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RoomEscapeRank_size_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RoomEscapeRank_get_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);
	}
	public class Purchase
	{
		/// <summary>
		/// A purchase entry gives an index and a count, both as plain ints.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Purchase_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Purchase_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
	}
}
