/*
 * Declares P/Invoke bindings into the native libproto library, grouped in nested static classes
 * whose nesting follows the underscore-separated segments of each export name, so
 * Proto_C2SActivity_WorldBoss_RankInfo_set_player_name is reached as
 * C2SActivity.WorldBoss.RankInfo.set_player_name. Every binding takes the native record as an
 * untyped IntPtr obj and keeps no managed state. The only managed logic is a few bool wrappers
 * that turn a flag into 1 or 0 before calling a private int export. The add_ exports that take
 * nothing but obj return an IntPtr, and obj is the only place these bindings accept one, so that
 * pointer is what the nested element setters receive.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

// The record bindings that only the tests call: the setters of the records the server sends and the
// getters of the requests the client sends (libproto's exports, as the game's Proto.* bindings).
public static class Records
{
	/// <summary>
	/// IntArray shows one of two ways a repeated field is written here. add_value takes the int
	/// itself, while the add_ bindings that return IntPtr take no payload and hand back a pointer
	/// to be filled by other setters.
	/// </summary>
	public static class IntArray
	{
		/// <summary>
		/// Cdecl makes the caller pop the arguments and must agree with how libproto exports the
		/// symbol. A mismatch in convention or parameter types corrupts the call rather than
		/// raising a managed exception. The library is loaded on the first call to a binding: if it
		/// cannot be found that call throws DllNotFoundException, and a misspelled EntryPoint
		/// throws EntryPointNotFoundException.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_IntArray_add_value", CallingConvention = CallingConvention.Cdecl)] public static extern void add_value(IntPtr obj, int val);
	}
	/// <summary>
	/// The EntryPoint string, not the C# method name, selects the native symbol. That is why each
	/// class can use short names such as set_refid while the export carries the full Proto_ prefix.
	/// </summary>
	public static class RefID
	{
		/// <summary>
		/// int is passed as a 32-bit signed value, so anything from int.MinValue to int.MaxValue
		/// reaches the export unchanged; no range check is made on this side.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RefID_set_refid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_refid(IntPtr obj, int val);
	}
	/// <summary>
	/// The two setters are independent calls. Setting the win count leaves the fail count as it
	/// was, and nothing in this class keeps the pair consistent with each other or with any total.
	/// </summary>
	public static class OnlineArena
	{
		/// <summary>
		/// Takes obj as a bare IntPtr, so the compiler accepts a pointer to any record. Choosing
		/// the class that matches the record behind the pointer is up to the caller.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_set_win_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_win_count(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_OnlineArena_set_fail_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fail_count(IntPtr obj, int val);
	}
	/// <summary>
	/// Holds no bindings of its own, only nested classes, because the exports it groups all have a
	/// further segment after Proto_OfflineArena.
	/// </summary>
	public static class OfflineArena
	{
		/// <summary>
		/// RankInfo also exists under C2SActivity.WorldBoss with a different export. A bare
		/// RankInfo is therefore ambiguous, and the enclosing class must be written out to reach
		/// this one.
		/// </summary>
		public static class RankInfo
		{
			/// <summary>
			/// Like every int setter here, it is a single native call with no managed bookkeeping,
			/// so calling it twice simply makes a second call; what the record keeps is decided
			/// natively.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_RankInfo_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
		}
		public static class FightRecord
		{
			/// <summary>
			/// LPWStr marshals the string as a NUL-terminated UTF-16 buffer. The runtime guarantees
			/// that pointer only for the duration of the call, and a null string is passed as a
			/// null pointer.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_OfflineArena_FightRecord_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		}
	}
	/// <summary>
	/// The setters of this class only write into the record at obj; none of them reads back, so a
	/// test that needs the values again has to keep its own copy.
	/// </summary>
	public static class MarsTowerInfo
	{
		/// <summary>
		/// finish_level and use_time are set by separate calls and may be issued in either order,
		/// since neither binding depends on the other.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_set_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_finish_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerInfo_set_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern void set_use_time(IntPtr obj, int val);
	}
	public static class MarsTowerRank
	{
		/// <summary>
		/// Takes no value and returns an IntPtr. Keep that pointer, because it is the obj the
		/// element's own setters need; the returned value is not checked against IntPtr.Zero on
		/// this side.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerRank_add_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
	}
	/// <summary>
	/// MarsTowerData.set_use_time and MarsTowerInfo.set_use_time share a C# name but bind different
	/// exports. Mixing up the enclosing class calls the wrong symbol even though the code still
	/// compiles.
	/// </summary>
	public static class MarsTowerData
	{
		[DllImport("libproto", EntryPoint = "Proto_MarsTowerData_set_use_time", CallingConvention = CallingConvention.Cdecl)] public static extern void set_use_time(IntPtr obj, int val);
	}
	public static class ImperialContestInfo
	{
		/// <summary>
		/// The seven ImperialContestInfo setters are independent single calls and may be made in
		/// any order, each writing one field of the record at obj.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, int val);
		/// <summary>
		/// Passed as LPWStr, so the name travels as UTF-16 and the buffer is released or unpinned
		/// when the call returns.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_player_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_player_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_camp(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_score", CallingConvention = CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
		/// <summary>
		/// round, score and rank are plain ints with no relation enforced between them here; a test
		/// may give any combination.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestInfo_set_round", CallingConvention = CallingConvention.Cdecl)] public static extern void set_round(IntPtr obj, int val);
	}
	public static class ImperialContestRank
	{
		/// <summary>
		/// Returns a pointer to pass as obj to the ImperialContestInfo setters above. Each call is
		/// a separate native call with its own result, so a loop makes one call per entry it wants.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ImperialContestRank_add_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
	}
	/// <summary>
	/// The gfd_ prefix is part of the export name and is kept as it stands in the C# method names.
	/// </summary>
	public static class GroupFeteData
	{
		[DllImport("libproto", EntryPoint = "Proto_GroupFeteData_set_gfd_fete_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_gfd_fete_count(IntPtr obj, int val);
		/// <summary>
		/// next_fete_count is set independently of fete_count; no ordering or comparison between
		/// the two is applied by this binding.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_GroupFeteData_set_gfd_next_fete_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_gfd_next_fete_count(IntPtr obj, int val);
	}
	/// <summary>
	/// Only nested classes live here, matching exports named Proto_ActGroupFeteData_ followed by
	/// IkonInfo, HistoryAction or HistoryInfo.
	/// </summary>
	public static class ActGroupFeteData
	{
		public static class IkonInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		}
		public static class HistoryAction
		{
			/// <summary>
			/// Returns an IntPtr rather than taking a value. Its result is the obj passed to the
			/// HistoryInfo setters below, such as set_timestamp.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryAction_add_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
		}
		public static class HistoryInfo
		{
			/// <summary>
			/// The timestamp is bound as a 32-bit signed int, so the largest value it can carry is
			/// int.MaxValue, 2147483647; a larger long must be narrowed by the caller before it
			/// fits this signature.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_set_timestamp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_timestamp(IntPtr obj, int val);
		}
	}
	public static class GroupTerritoryData
	{
		/// <summary>
		/// Bound privately with an int parameter, because the export takes an integer flag; callers
		/// go through the bool overload on the next line.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_set_got_award_flag", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_got_award_flag(IntPtr obj, int val);
		/// <summary>
		/// Maps true to 1 and false to 0, so through this path the export only ever receives those
		/// two values. For example, set_got_award_flag(p, true) calls _set_got_award_flag(p, 1).
		/// </summary>
		public static void set_got_award_flag(IntPtr obj, bool val) { _set_got_award_flag(obj, val ? 1 : 0); }
	}
	public static class LuckyWheelRankInfo
	{
		/// <summary>
		/// Same marshaling as the other name setters: a UTF-16, NUL-terminated copy whose pointer
		/// is good only while the call runs.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankInfo_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	}
	public static class LuckyWheelRankList
	{
		/// <summary>
		/// Its result is the obj for the element setters of this list, such as
		/// LuckyWheelRankInfo.set_name; the binding does not check that pairing.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LuckyWheelRankList_add_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
	}
	public static class RidingRankInfo
	{
		[DllImport("libproto", EntryPoint = "Proto_RidingRankInfo_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	}
	public static class RidingAloneData
	{
		/// <summary>
		/// add_datas sits on the outer RidingAloneData class while the setters for its elements sit
		/// in the nested SchemaData class, because the exports are split that way.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_add_datas", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_datas(IntPtr obj);
		public static class SchemaData
		{
			/// <summary>
			/// schema_type and finish_level are independent int fields, set one call each and in
			/// any order.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_SchemaData_set_schema_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_schema_type(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_RidingAloneData_SchemaData_set_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_finish_level(IntPtr obj, int val);
		}
	}
	public static class RoomEscapeData
	{
		/// <summary>
		/// A separate export from MarsTowerInfo.set_finish_level and
		/// RidingAloneData.SchemaData.set_finish_level, though the three share a C# name.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RoomEscapeData_set_finish_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_finish_level(IntPtr obj, int val);
	}
	public static class RoomEscapeRank
	{
		/// <summary>
		/// Returns an IntPtr for one rank element. The binding passes whatever native code returns
		/// straight back, with no null check.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RoomEscapeRank_add_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
	}
	public static class Purchase
	{
		/// <summary>
		/// index and count are independent setters; nothing here checks that the index is in range
		/// or that the count is positive.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Purchase_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Purchase_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
	}
	public static class SwitchCampCheck
	{
		/// <summary>
		/// A getter: reads the camp field of a request record at obj and returns it as a 32-bit
		/// int. Because it only reads, it can be called any number of times without changing the
		/// record.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SwitchCampCheck_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
	}
	public static class HolidayActivityContent
	{
		/// <summary>
		/// Returns a pointer whose obj role belongs to the Page setters nested just below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_add_page", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_page(IntPtr obj);
		public static class Page
		{
			/// <summary>
			/// The page name and content are separate UTF-16 strings, each marshaled and released
			/// independently within its own call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_set_content", CallingConvention = CallingConvention.Cdecl)] public static extern void set_content(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// add_item and add_count write two separate repeated lists. Nothing here pairs the nth
			/// item with the nth count, so a caller that means them as pairs must add both in the
			/// same order, e.g. item 5 then count 2, and item 9 then count 1.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_add_item", CallingConvention = CallingConvention.Cdecl)] public static extern void add_item(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_add_count", CallingConvention = CallingConvention.Cdecl)] public static extern void add_count(IntPtr obj, int val);
			/// <summary>
			/// activity_type is a plain int here, not an enum, so any 32-bit value compiles and is
			/// passed through.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_set_activity_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_activity_type(IntPtr obj, int val);
		}
	}
	/// <summary>
	/// Groups the C2SActivity messages by activity. Most activities put set_subid on the outer
	/// class and bind their payload records as nested classes under it.
	/// </summary>
	public static class C2SActivity
	{
		public static class KingDefence
		{
			/// <summary>
			/// set_subid is on the activity class itself, not on its nested records, so it takes a
			/// pointer to the outer KingDefence record.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class Info
			{
				/// <summary>
				/// The three Info counters are independent calls; none of them checks the others,
				/// for instance enemy_count against wave_count.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_wave_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_wave_count(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_enemy_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_enemy_count(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_king_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_king_hp(IntPtr obj, int val);
			}
			public static class SetUseItemCD
			{
				/// <summary>
				/// Shares the set_index name with several other classes but binds
				/// Proto_C2SActivity_KingDefence_SetUseItemCD_set_index only.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
			}
		}
		public static class MatchResult
		{
			/// <summary>
			/// Private int binding for the success flag; the bool overload on the next line is the
			/// public entry.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_success", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_success(IntPtr obj, int val);
			/// <summary>
			/// Converts the bool to 1 or 0 before the native call, so set_success(p, false) calls
			/// _set_success(p, 0).
			/// </summary>
			public static void set_success(IntPtr obj, bool val) { _set_success(obj, val ? 1 : 0); }
			/// <summary>
			/// The player name goes as LPWStr, the same UTF-16 marshaling used by every string
			/// setter in this file.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
			/// <summary>
			/// total_count and win_count are set separately and not compared, so a test can set a
			/// win count above the total count without any error here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_total_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_total_count(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_set_win_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_win_count(IntPtr obj, int val);
		}
		public static class OfflineArenaMsg
		{
			/// <summary>
			/// Takes a pointer to the outer OfflineArenaMsg record; Details below binds the nested
			/// record's own exports.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class Details
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
				/// <summary>
				/// Details has two element-returning adders, add_rank_list and add_records, which
				/// bind different exports. Each returned IntPtr belongs to its own list, and the
				/// two lists stay separate.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_add_rank_list", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_list(IntPtr obj);
				/// <summary>
				/// The pointer returned here is the kind of obj that
				/// OfflineArena.FightRecord.set_name accepts, though the untyped IntPtr does not
				/// enforce that.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_add_records", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_records(IntPtr obj);
			}
		}
		public static class MazeFindGem
		{
			public static class Info
			{
				/// <summary>
				/// step and payreward_count are independent int setters on MazeFindGem.Info; the
				/// outer MazeFindGem class has no bindings of its own.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_set_step", CallingConvention = CallingConvention.Cdecl)] public static extern void set_step(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_set_payreward_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_payreward_count(IntPtr obj, int val);
			}
		}
		public static class WorldBoss
		{
			/// <summary>
			/// Same pattern as the other activities: set_subid takes the outer WorldBoss record,
			/// and the nested classes below take their own records.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class Influence
			{
				/// <summary>
				/// Writes one int field; a test that wants a change has to call it again, since no
				/// increment or accumulation happens here.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Influence_set_current", CallingConvention = CallingConvention.Cdecl)] public static extern void set_current(IntPtr obj, int val);
			}
			public static class MyScore
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_MyScore_set_score", CallingConvention = CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
			}
			public static class Ranklist
			{
				/// <summary>
				/// Returns a pointer for one rank entry; that pointer is what the
				/// RankInfo.set_player_name binding below takes as obj.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Ranklist_add_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
			}
			public static class RankInfo
			{
				/// <summary>
				/// UTF-16 marshaling as elsewhere; a null name reaches native code as a null
				/// pointer.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RankInfo_set_player_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			}
			public static class PlayerAward
			{
				/// <summary>
				/// Takes the Proto.C2SActivity.WorldBoss.PlayerAward.AwardType enum directly. The
				/// marshaler passes its underlying integral value, so even a cast integer that
				/// names no member reaches the export unchanged.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_PlayerAward_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Proto.C2SActivity.WorldBoss.PlayerAward.AwardType val);
				/// <summary>
				/// rank is a plain int next to the enum-typed set_type, so only type gets
				/// compile-time checking of its values.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_PlayerAward_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
			}
		}
		public static class RidingAlone
		{
			/// <summary>
			/// set_subid on the outer RidingAlone record, separate from the two result records
			/// nested below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class QueryRankInfoResult
			{
				/// <summary>
				/// The returned pointer refers to an element of QueryRankInfoResult's list, for use
				/// with a rank-info setter such as RidingRankInfo.set_name.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_add_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_rank_info(IntPtr obj);
			}
			public static class SelfRankInfoResult
			{
				/// <summary>
				/// SelfRankInfoResult.set_type takes a plain int, unlike the enum-typed set_type
				/// bindings under WorldBoss and GroupPray.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
			}
		}
		public static class MarsTower
		{
			/// <summary>
			/// The only MarsTower binding here is set_subid; the tower's data records are bound
			/// under the top-level MarsTowerInfo, MarsTowerRank and MarsTowerData classes.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MarsTower_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		}
		public static class Question
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class Answer
			{
				/// <summary>
				/// answer_index and total_money are set independently; no bound check ties the
				/// index to a number of answers.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_answer_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_answer_index(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_total_money", CallingConvention = CallingConvention.Cdecl)] public static extern void set_total_money(IntPtr obj, int val);
			}
		}
		public static class PalaceTreasure
		{
			/// <summary>
			/// A single subid setter, with no nested records bound for PalaceTreasure.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_PalaceTreasure_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		}
		public static class Warlords
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class BattleInfo
			{
				/// <summary>
				/// BattleInfo.set_camp and BattleCamp.set_camp bind two different exports with the
				/// same C# name, so the enclosing class decides which record field is written.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_set_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
			}
			public static class BattleCamp
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_set_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
			}
			public static class Ranklist
			{
				/// <summary>
				/// Returns an IntPtr for one Warlords rank entry; Warlords.RankInfo.set_combo_count
				/// below takes that kind of pointer.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_add_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
			}
			public static class RankInfo
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_set_combo_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_combo_count(IntPtr obj, int val);
			}
			public static class CampTotalScore
			{
				/// <summary>
				/// The field name zhuhoujun is used as it stands in both the export and the C#
				/// name.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_set_zhuhoujun", CallingConvention = CallingConvention.Cdecl)] public static extern void set_zhuhoujun(IntPtr obj, int val);
			}
			public static class MyScore
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_set_score", CallingConvention = CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
			}
			public static class PlayerRank
			{
				/// <summary>
				/// rank is a 32-bit int; the binding applies no ordering or uniqueness across
				/// entries.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
			}
			public static class Combo
			{
				/// <summary>
				/// Combo.set_count is a separate export from RankInfo.set_combo_count, even though
				/// both carry a combo count.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
			}
		}
		public static class GroupPray
		{
			/// <summary>
			/// The enum Proto.C2SActivity.GroupPray.Type is passed as its underlying integer value,
			/// just like the WorldBoss award type.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Proto.C2SActivity.GroupPray.Type val);
			public static class PrayData
			{
				/// <summary>
				/// PrayData has one counter setter, and nothing here limits its range beyond the
				/// int type.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_PrayData_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
			}
		}
		public static class GroupFete
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupFete_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		}
		public static class GroupTree
		{
			/// <summary>
			/// Outer GroupTree subid, set on the outer record and not on UpdateTreeInfo.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class UpdateTreeInfo
			{
				/// <summary>
				/// Takes uint, so values up to 4294967295 pass through. A negative int has to be
				/// cast explicitly and arrives as its two's-complement bits, e.g.
				/// unchecked((uint)-1) sends 4294967295.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_next_water_time", CallingConvention = CallingConvention.Cdecl)] public static extern void set_next_water_time(IntPtr obj, uint val);
				/// <summary>
				/// tree_level is a signed int, unlike next_water_time above, so the two fields of
				/// the same record take different integer types.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_tree_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_tree_level(IntPtr obj, int val);
			}
		}
		public static class GroupDungeon
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class GatheInfo
			{
				/// <summary>
				/// add_gathe_id and add_gathe_count fill two separate repeated lists. As with Page
				/// items and counts, any pairing between them depends only on the order the caller
				/// adds them.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_add_gathe_id", CallingConvention = CallingConvention.Cdecl)] public static extern void add_gathe_id(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_add_gathe_count", CallingConvention = CallingConvention.Cdecl)] public static extern void add_gathe_count(IntPtr obj, int val);
			}
		}
		public static class GroupTerritory
		{
			/// <summary>
			/// Outer GroupTerritory subid; the nested classes below bind the territory, flag,
			/// result and score records.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class TerritoryInfoList
			{
				/// <summary>
				/// Returns a pointer for one territory entry, whose fields are set through
				/// TerritoryInfo.set_terr_id and set_group_leader.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_add_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
			}
			public static class TerritoryInfo
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfo_set_terr_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_terr_id(IntPtr obj, int val);
				/// <summary>
				/// The group leader is marshaled as a UTF-16 string, valid only for the duration of
				/// the call.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfo_set_group_leader", CallingConvention = CallingConvention.Cdecl)] public static extern void set_group_leader(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			}
			public static class FlagInfo
			{
				/// <summary>
				/// cur_hp and total_hp are set by separate calls, with no check that cur_hp stays
				/// at or below total_hp; a test may set 120 and 100.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_set_cur_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_cur_hp(IntPtr obj, int val);
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_set_total_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_total_hp(IntPtr obj, int val);
				/// <summary>
				/// group_name is another LPWStr string setter, marshaled the same way as the leader
				/// name above.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_set_group_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			}
			public static class ActResult
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_ActResult_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
			}
			public static class GroupScoreList
			{
				/// <summary>
				/// Returns an IntPtr for one group score entry; GroupScore.set_rank and set_damage
				/// take that pointer as obj.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScoreList_add_groups", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_groups(IntPtr obj);
			}
			public static class GroupScore
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScore_set_rank", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rank(IntPtr obj, int val);
				/// <summary>
				/// damage is a 32-bit signed int, so its largest value is 2147483647; the binding
				/// has no wider overload.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScore_set_damage", CallingConvention = CallingConvention.Cdecl)] public static extern void set_damage(IntPtr obj, int val);
			}
		}
		public static class MonthCardPresented
		{
			/// <summary>
			/// The only MonthCardPresented binding, a UTF-16 player name.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MonthCardPresented_set_player_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		}
		public static class ImperialContest
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class MyScore
			{
				/// <summary>
				/// ImperialContest.MyScore.set_score binds a different export from
				/// WorldBoss.MyScore and Warlords.MyScore, despite the shared names.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_MyScore_set_score", CallingConvention = CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
			}
		}
		public static class LuckyWheel
		{
			/// <summary>
			/// set_award_index sits on the outer LuckyWheel record, while the score sits in the
			/// nested RankData.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_set_award_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_award_index(IntPtr obj, int val);
			public static class RankData
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_RankData_set_score", CallingConvention = CallingConvention.Cdecl)] public static extern void set_score(IntPtr obj, int val);
			}
		}
		public static class RoomEscape
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RoomEscape_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		}
		public static class FreeTreasure
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
			public static class UpdateData
			{
				/// <summary>
				/// The name glod_box_count is kept as it stands in both the export and the C# name.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_set_glod_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_glod_box_count(IntPtr obj, int val);
			}
			public static class RankList
			{
				/// <summary>
				/// Returns a pointer for one FreeTreasure rank entry; RankInfo.set_box_count below
				/// writes into such an entry.
				/// </summary>
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankList_add_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_info(IntPtr obj);
			}
			public static class RankInfo
			{
				[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_set_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_box_count(IntPtr obj, int val);
			}
		}
		public static class TLPurchase
		{
			/// <summary>
			/// TLPurchase binds only set_subid, passed as a plain int.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPurchase_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		}
	}
	public static class EquipConvertResult
	{
		/// <summary>
		/// bag_type and index are independent int setters; neither is checked against a bag size
		/// here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipConvertResult_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipConvertResult_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}
	public static class ItemInfo
	{
		/// <summary>
		/// The sn is bound as long, a 64-bit signed value, wider than the int refid, count, quality
		/// and stars setters beside it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, long val);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_set_refid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_refid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_set_quality", CallingConvention = CallingConvention.Cdecl)] public static extern void set_quality(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_set_stars", CallingConvention = CallingConvention.Cdecl)] public static extern void set_stars(IntPtr obj, int val);
		/// <summary>
		/// add_random_attribute takes the value directly, the same pattern as IntArray.add_value,
		/// rather than returning an element pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_add_random_attribute", CallingConvention = CallingConvention.Cdecl)] public static extern void add_random_attribute(IntPtr obj, int val);
	}
	public static class ItemSlot
	{
		/// <summary>
		/// ItemSlot repeats the bag_type and index pair of EquipConvertResult, but through its own
		/// exports.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}
	public static class BagInfo
	{
		/// <summary>
		/// set_size and add_slot are independent calls. Nothing here ties the size to the number of
		/// add_slot calls that follow, so a test may declare a size of 10 and add 3 slots.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BagInfo_set_size", CallingConvention = CallingConvention.Cdecl)] public static extern void set_size(IntPtr obj, int val);
		/// <summary>
		/// Each call returns an IntPtr for one slot element; the binding passes that value back
		/// without any null check.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BagInfo_add_slot", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_slot(IntPtr obj);
	}
	public static class LoginResult
	{
		/// <summary>
		/// account and name are two separate LPWStr setters, each marshaled and released within its
		/// own call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_account", CallingConvention = CallingConvention.Cdecl)] public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_map", CallingConvention = CallingConvention.Cdecl)] public static extern void set_map(IntPtr obj, int val);
		/// <summary>
		/// x and z are single-precision floats, so a double has to be narrowed by the caller; there
		/// is no y setter bound for LoginResult.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_x", CallingConvention = CallingConvention.Cdecl)] public static extern void set_x(IntPtr obj, float val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_z", CallingConvention = CallingConvention.Cdecl)] public static extern void set_z(IntPtr obj, float val);
		/// <summary>
		/// Returns a pointer whose fields are set through the QuestCount setters nested below,
		/// set_quest and set_count.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_add_quest_complete", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_quest_complete(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fight_value(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
		/// <summary>
		/// add_act_enter and add_provender_enter append to two distinct lists, and each returned
		/// pointer is filled through the EnterCount setters.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_add_act_enter", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_act_enter(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_add_provender_enter", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_provender_enter(IntPtr obj);
		/// <summary>
		/// Bound as a 64-bit long, unlike most LoginResult fields, which are 32-bit ints.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_month_card_buy_day", CallingConvention = CallingConvention.Cdecl)] public static extern void set_month_card_buy_day(IntPtr obj, long val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_tl_accumulate_pay", CallingConvention = CallingConvention.Cdecl)] public static extern void set_tl_accumulate_pay(IntPtr obj, int val);
		/// <summary>
		/// The _n1 suffix is part of the export name and is kept as it stands.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_tl_accumulate_pay_n1", CallingConvention = CallingConvention.Cdecl)] public static extern void set_tl_accumulate_pay_n1(IntPtr obj, int val);
		/// <summary>
		/// Bound with a plain int and given no bool wrapper, so the caller passes whatever integer
		/// it wants.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_vip_discount_open", CallingConvention = CallingConvention.Cdecl)] public static extern void set_vip_discount_open(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_LoginResult_set_ib_amount_vip_sale", CallingConvention = CallingConvention.Cdecl)] public static extern void set_ib_amount_vip_sale(IntPtr obj, int val);
		public static class QuestCount
		{
			/// <summary>
			/// quest and count are set independently on the element whose pointer
			/// add_quest_complete returned.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LoginResult_QuestCount_set_quest", CallingConvention = CallingConvention.Cdecl)] public static extern void set_quest(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_LoginResult_QuestCount_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
		}
		public static class EnterCount
		{
			/// <summary>
			/// id and count are independent setters; the same EnterCount setters serve elements
			/// from both enter lists.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_LoginResult_EnterCount_set_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_id(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_LoginResult_EnterCount_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
		}
	}
	public static class FuncOpen
	{
		/// <summary>
		/// Another value-taking adder: each call passes one int, and no element pointer comes back.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_FuncOpen_add_func", CallingConvention = CallingConvention.Cdecl)] public static extern void add_func(IntPtr obj, int val);
	}
	public static class BaseProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_BaseProperty_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
		/// <summary>
		/// The value is a 64-bit long while type is an int, so large property values fit without
		/// truncation.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BaseProperty_set_value", CallingConvention = CallingConvention.Cdecl)] public static extern void set_value(IntPtr obj, long val);
	}
	public static class ItemEffect
	{
		/// <summary>
		/// ItemEffect binds only the effect code, as a 32-bit int.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ItemEffect_set_code", CallingConvention = CallingConvention.Cdecl)] public static extern void set_code(IntPtr obj, int val);
	}
	public static class EquipEnchance
	{
		/// <summary>
		/// The EquipEnchance bindings are getters that read a request record and write nothing, so
		/// calling them in any order is harmless.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		/// <summary>
		/// Binds the export Proto_EquipEnchance_size_item_index under the swapped C# name
		/// item_index_size. Call it first to learn how many entries the repeated field holds.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_size_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern int item_index_size(IntPtr obj);
		/// <summary>
		/// Reads the entry at index. Keep index from 0 up to one less than item_index_size: if the
		/// size is 3, the valid calls use 0, 1 and 2.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_get_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_index(IntPtr obj, int index);
	}
	public static class EquipRandomProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		/// <summary>
		/// Like item_index_size, the C# name cost_index_size reverses the export's size_cost_index.
		/// It is the bound for get_cost_index.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_size_cost_index", CallingConvention = CallingConvention.Cdecl)] public static extern int cost_index_size(IntPtr obj);
		/// <summary>
		/// Reads one cost index by position; loop i from 0 while i &lt; cost_index_size(obj) to
		/// visit every entry once.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_get_cost_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_cost_index(IntPtr obj, int index);
	}
	public static class ConfirmEquipRandomProperty
	{
		/// <summary>
		/// ConfirmEquipRandomProperty has only the index and bag_type getters, with no repeated
		/// field to size.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ConfirmEquipRandomProperty_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ConfirmEquipRandomProperty_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
	}
	public static class EquipQualityLevelUp
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		/// <summary>
		/// Same size and element pair as EquipEnchance, but bound to the EquipQualityLevelUp
		/// exports; a pointer to one record type does not fit the other's getters.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_size_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern int item_index_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_get_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_index(IntPtr obj, int index);
	}
	public static class EquipRandomResult
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		/// <summary>
		/// add_value adds one int per call; three calls with 1, 2 and 3 make three native calls in
		/// that order.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_add_value", CallingConvention = CallingConvention.Cdecl)] public static extern void add_value(IntPtr obj, int val);
	}
	public static class BuyStoreItem
	{
		/// <summary>
		/// Reads the store id from a request; together with get_count on the next line it gives the
		/// full purchase request.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BuyStoreItem_get_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_store_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BuyStoreItem_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
	}
	public static class RelationMem
	{
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
		/// <summary>
		/// The parameter is named val instead of str here, but it is marshaled the same way as
		/// every other LPWStr string.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		/// <summary>
		/// Private int binding for the online flag, reached through the bool overload below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_online", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_online(IntPtr obj, int val);
		/// <summary>
		/// true is sent as 1 and false as 0, so set_online(p, false) calls _set_online(p, 0).
		/// </summary>
		public static void set_online(IntPtr obj, bool val) { _set_online(obj, val ? 1 : 0); }
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fight_value(IntPtr obj, int val);
		/// <summary>
		/// relation is an int, and nothing here limits it to particular values.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_set_relation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_relation(IntPtr obj, int val);
	}
	public static class RelationList
	{
		/// <summary>
		/// Returns a pointer for one member entry, which is filled through the RelationMem setters
		/// above.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_RelationList_add_mem", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_mem(IntPtr obj);
	}
	public static class FindPlayerResult
	{
		/// <summary>
		/// Private int export for the found flag; callers use the bool overload on the next line.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_FindPlayerResult_set_found", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_found(IntPtr obj, int val);
		/// <summary>
		/// Converts true to 1 and false to 0 before calling _set_found.
		/// </summary>
		public static void set_found(IntPtr obj, bool val) { _set_found(obj, val ? 1 : 0); }
	}
	public static class StoreCount
	{
		[DllImport("libproto", EntryPoint = "Proto_StoreCount_set_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_store_id(IntPtr obj, int val);
		/// <summary>
		/// current_count is set independently of store_id; nothing here limits it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_StoreCount_set_current_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_current_count(IntPtr obj, int val);
	}
	public static class MysteryShop
	{
		/// <summary>
		/// Private int binding for the open flag, wrapped by the bool set_open below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_set_open", CallingConvention = CallingConvention.Cdecl)] private static extern void _set_open(IntPtr obj, int val);
		/// <summary>
		/// set_open(p, true) calls _set_open(p, 1); the wrapper does nothing else.
		/// </summary>
		public static void set_open(IntPtr obj, bool val) { _set_open(obj, val ? 1 : 0); }
		/// <summary>
		/// Returns an IntPtr for one goods element; the binding returns it without any check.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_add_goods", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_goods(IntPtr obj);
		/// <summary>
		/// close_left and next_open_left are uint, so they cannot be negative on the managed side,
		/// and values up to 4294967295 pass unchanged.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_set_close_left", CallingConvention = CallingConvention.Cdecl)] public static extern void set_close_left(IntPtr obj, uint val);
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_set_next_open_left", CallingConvention = CallingConvention.Cdecl)] public static extern void set_next_open_left(IntPtr obj, uint val);
	}
	public static class LootStore
	{
		/// <summary>
		/// LootStore repeats StoreCount's store_id and current_count pair, but through its own
		/// exports.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_LootStore_set_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_store_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_LootStore_set_current_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_current_count(IntPtr obj, int val);
	}
	public static class SoulProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_set_max_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_max_hp(IntPtr obj, int val);
		/// <summary>
		/// max_hp and normal_atk are independent int setters with no relation enforced between
		/// them.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_set_normal_atk", CallingConvention = CallingConvention.Cdecl)] public static extern void set_normal_atk(IntPtr obj, int val);
	}
	public static class SoulData
	{
		/// <summary>
		/// The SoulData setters each write one field and may be called in any order before the
		/// record is used.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_ref_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_ref_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_step", CallingConvention = CallingConvention.Cdecl)] public static extern void set_step(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_practice_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_practice_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_set_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern void set_fight_value(IntPtr obj, int val);
		/// <summary>
		/// add_equip takes an int per call; each call is one native call with the value given.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SoulData_add_equip", CallingConvention = CallingConvention.Cdecl)] public static extern void add_equip(IntPtr obj, int val);
	}
	public static class Deploy
	{
		/// <summary>
		/// pos, level and spirit are independent int fields of a Deploy element.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Deploy_set_pos", CallingConvention = CallingConvention.Cdecl)] public static extern void set_pos(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Deploy_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Deploy_set_spirit", CallingConvention = CallingConvention.Cdecl)] public static extern void set_spirit(IntPtr obj, int val);
	}
	public static class SoulArray
	{
		/// <summary>
		/// add_soul and add_deploy return element pointers for SoulData and Deploy setters
		/// respectively, while set_main_soul on the next line writes a plain int.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_add_soul", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_soul(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_set_main_soul", CallingConvention = CallingConvention.Cdecl)] public static extern void set_main_soul(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_add_deploy", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr add_deploy(IntPtr obj);
	}
	public static class TurnSoul
	{
		/// <summary>
		/// Passes a C# bool without a wrapper. With default P/Invoke marshaling, a bool travels as
		/// a 4-byte value, 1 for true and 0 for false.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_TurnSoul_set_in_soul", CallingConvention = CallingConvention.Cdecl)] public static extern void set_in_soul(IntPtr obj, bool val);
		/// <summary>
		/// cd is a 32-bit int set independently of in_soul.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_TurnSoul_set_cd", CallingConvention = CallingConvention.Cdecl)] public static extern void set_cd(IntPtr obj, int val);
	}
	public static class EvolutionSoul
	{
		/// <summary>
		/// Getters for an evolve request: ref_id and index are read separately, and neither call
		/// changes the record.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EvolutionSoul_get_ref_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_ref_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EvolutionSoul_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
	}
	public static class SoulEquip
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_get_soul_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_soul_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		/// <summary>
		/// The bool return is unmarshaled from a 4-byte value by default, so any nonzero result
		/// reads as true.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_get_put_off", CallingConvention = CallingConvention.Cdecl)] public static extern bool get_put_off(IntPtr obj);
	}
	public static class Stars
	{
		/// <summary>
		/// type_id, level and exp are three independent int setters; no relation between level and
		/// exp is enforced here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Stars_set_type_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Stars_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Stars_set_exp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_exp(IntPtr obj, int val);
	}
	public static class Team
	{
		/// <summary>
		/// MemberInfo carries the full member record, including name, camp and occupation, while
		/// MemberCurrentInfo below repeats only sn, hp, maxhp, level, x and y.
		/// </summary>
		public static class MemberInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
			/// <summary>
			/// UTF-16 marshaling, valid for the duration of the call, as for every name setter
			/// here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_occupation(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
			/// <summary>
			/// hp and maxhp are set separately and are not compared, so hp above maxhp passes
			/// through unchanged.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_hp(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_maxhp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_maxhp(IntPtr obj, int val);
			/// <summary>
			/// x and y are single-precision floats; a double position must be narrowed by the
			/// caller.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_x", CallingConvention = CallingConvention.Cdecl)] public static extern void set_x(IntPtr obj, float val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_set_y", CallingConvention = CallingConvention.Cdecl)] public static extern void set_y(IntPtr obj, float val);
		}
		public static class MemberCurrentInfo
		{
			/// <summary>
			/// MemberCurrentInfo's setters bind their own exports, so a MemberInfo pointer should
			/// not be given to them even though both take IntPtr.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_hp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_hp(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_maxhp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_maxhp(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_level", CallingConvention = CallingConvention.Cdecl)] public static extern void set_level(IntPtr obj, int val);
			/// <summary>
			/// Position again as two floats, matching MemberInfo's set_x and set_y.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_x", CallingConvention = CallingConvention.Cdecl)] public static extern void set_x(IntPtr obj, float val);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_set_y", CallingConvention = CallingConvention.Cdecl)] public static extern void set_y(IntPtr obj, float val);
		}
	}
	public static class TreasuryMessage
	{
		public static class Details
		{
			/// <summary>
			/// The attribute sits on its own line with the declaration below it, which binds the
			/// method the same way as the single-line form.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// map_id is bound as a 32-bit int, again with the attribute on a separate line.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_map_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_map_id(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_monster_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_monster_id(IntPtr obj, int val);
			/// <summary>
			/// func_id and func_param are independent ints, and nothing here checks one against the
			/// other.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_func_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_func_id(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_func_param", CallingConvention = CallingConvention.Cdecl)] public static extern void set_func_param(IntPtr obj, int val);
		}
	}
}
