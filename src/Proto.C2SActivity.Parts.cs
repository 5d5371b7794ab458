/*
 * Declares, per activity, the libproto entry points that read the server's C2SActivity replies and
 * fill a few outgoing requests, each a static extern taking the record's IntPtr first. A reader
 * calls a class's get_subid (or get_type) first, then opens the part that goes with it, which is
 * an IntPtr handed in turn to the functions of the nested class of that shape. Lists are walked
 * with a size call that bounds an indexed get_. Bools come from native ints compared with 1, and
 * strings from a pointer and byte length passed to utf8. Nothing here keeps state between calls.
 */
using System;
using System.Runtime.InteropServices;

// The parts of C2SActivity (native/libproto/proto/C2SActivity.proto) that ActivityData reads. A
// part's subid N goes with its field N. Handles from a get_/add_ belong to their parent.
public partial class Proto
{
public partial class C2SActivity
{
	/// <summary>
	/// get_info and get_set_item_cd return handles for the Info and SetUseItemCD shapes below. Read
	/// get_subid first to know which of the two to open.
	/// </summary>
	public class KingDefence
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_get_set_item_cd", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_set_item_cd(IntPtr obj);
		public class Info
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_wave_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_wave_count(IntPtr obj);
			/// <summary>
			/// The native int becomes true only when it is exactly 1. So 0 gives false, and so
			/// would 2 or -1. Every has_ and bool get_ wrapper in this file uses the same test.
			/// </summary>
			public static bool has_wave_count(IntPtr obj) { return _has_wave_count(obj) == 1; }
			/// <summary>
			/// Read wave_count once has_wave_count is true. enemy_count, king_hp and king_maxhp
			/// each pair with their own has_ call in the same way, so each field can be present or
			/// absent on its own.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_wave_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_wave_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_enemy_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_enemy_count(IntPtr obj);
			public static bool has_enemy_count(IntPtr obj) { return _has_enemy_count(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_enemy_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_enemy_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_king_hp", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_king_hp(IntPtr obj);
			public static bool has_king_hp(IntPtr obj) { return _has_king_hp(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_king_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_king_hp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_king_maxhp", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_king_maxhp(IntPtr obj);
			public static bool has_king_maxhp(IntPtr obj) { return _has_king_maxhp(obj) == 1; }
			/// <summary>
			/// king_hp and king_maxhp are separate plain ints, and nothing here relates them. Any
			/// ratio between them, and any guard against a maxhp of 0, belongs to the caller.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_king_maxhp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_king_maxhp(IntPtr obj);
		}
		public class SetUseItemCD
		{
			/// <summary>
			/// A single int read from the handle given by KingDefence.get_set_item_cd. There is no
			/// has_ call beside it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_KingDefence_SetUseItemCD_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		}
	}
	/// <summary>
	/// MatchResult has no subid and no has_ calls. Every field is read straight from obj as a
	/// value.
	/// </summary>
	public class MatchResult
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_success", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_success(IntPtr obj);
		/// <summary>
		/// A native 1 gives true. Any other value, including 0, gives false.
		/// </summary>
		public static bool get_success(IntPtr obj) { return _get_success(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
		/// <summary>
		/// len is filled by the native call and is a byte length of UTF-8 text, not a character
		/// count. For example, a two-character name whose characters take three bytes each comes
		/// back with len 6 and is decoded by utf8 into a string of Length 2.
		/// </summary>
		public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_total_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_total_count(IntPtr obj);
		/// <summary>
		/// win_count and total_count are independent ints. Nothing here checks that wins stay at or
		/// below the total.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MatchResult_get_win_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_win_count(IntPtr obj);
	}
	public class OfflineArenaMsg
	{
		/// <summary>
		/// get_info returns a Details handle and get_top_rank a handle to another part. get_subid
		/// tells which of the two to open.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_get_top_rank", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_top_rank(IntPtr obj);
		public class Details
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_has_rank", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_rank(IntPtr obj);
			/// <summary>
			/// rank is the only optional field in Details. Check has_rank before get_rank, because
			/// the two lists below have no presence test and are simply bounded by their size
			/// calls.
			/// </summary>
			public static bool has_rank(IntPtr obj) { return _has_rank(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			/// <summary>
			/// rank_list_size bounds get_rank_list and records_size bounds get_records. They are
			/// separate lists of different lengths, and both getters return element handles rather
			/// than ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_size_rank_list", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_list_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_get_rank_list", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_list(IntPtr obj, int index);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_size_records", CallingConvention = CallingConvention.Cdecl)] public static extern int records_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_OfflineArenaMsg_Details_get_records", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_records(IntPtr obj, int index);
		}
	}
	/// <summary>
	/// MazeFindGem has no subid getter, so get_info is opened directly from the record.
	/// </summary>
	public class MazeFindGem
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj);
		public class Info
		{
			/// <summary>
			/// step has no has_ call beside it, unlike payreward_count. So step is always read as a
			/// value, while payreward_count should be read only after has_payreward_count returns
			/// true.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_get_step", CallingConvention = CallingConvention.Cdecl)] public static extern int get_step(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_has_payreward_count", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_payreward_count(IntPtr obj);
			public static bool has_payreward_count(IntPtr obj) { return _has_payreward_count(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MazeFindGem_Info_get_payreward_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_payreward_count(IntPtr obj);
		}
	}
	/// <summary>
	/// subid 6 (boss killed) carries no part.
	/// </summary>
	public class WorldBoss
	{
		/// <summary>
		/// Read get_subid before any of the four getters below. Each returns a handle for the
		/// nested class of the matching shape: Influence, MyScore, Ranklist or PlayerAward.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_get_influence", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_influence(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_get_myscore", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_myscore(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_get_ranklist", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_ranklist(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_get_player_award", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_player_award(IntPtr obj);
		public class Influence
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Influence_has_current", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_current(IntPtr obj);
			/// <summary>
			/// current is optional. has_current tells whether get_current reads a value that was
			/// sent.
			/// </summary>
			public static bool has_current(IntPtr obj) { return _has_current(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Influence_get_current", CallingConvention = CallingConvention.Cdecl)] public static extern int get_current(IntPtr obj);
		}
		public class MyScore
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_MyScore_has_score", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_score(IntPtr obj);
			/// <summary>
			/// Within MyScore, score is the optional field, guarded by has_score.
			/// </summary>
			public static bool has_score(IntPtr obj) { return _has_score(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_MyScore_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
		}
		public class Ranklist
		{
			/// <summary>
			/// info_size bounds the index passed to get_info. Each returned handle has the RankInfo
			/// shape, with a name, a score and a rank.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Ranklist_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_Ranklist_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class RankInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RankInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RankInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
		}
		public class PlayerAward
		{
			/// <summary>
			/// get_type marshals the native int straight into AwardType, and C# does not check enum
			/// values. A native 3 comes back as (AwardType)3 with no name, so a switch over
			/// EndAward and KillLeader needs a default branch.
			/// </summary>
			public enum AwardType { EndAward = 1, KillLeader = 2 }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_PlayerAward_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern AwardType get_type(IntPtr obj);
			/// <summary>
			/// rank is read alongside the award type as a plain int, with no presence test.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_WorldBoss_PlayerAward_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
		}
	}
	public class RidingAlone
	{
		/// <summary>
		/// get_subid picks which of query_result, self_result or update_data carries the reply. The
		/// first two have the reader classes below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_query_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_self_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_self_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_update_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_update_data(IntPtr obj);
		public class QueryRankInfoResult
		{
			/// <summary>
			/// Here type is a plain int, unlike the enum-typed get_type calls elsewhere in this
			/// file. rank_info_size bounds get_rank_info, whose results are element handles.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_size_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern int rank_info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_get_rank_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_info(IntPtr obj, int index);
		}
		public class SelfRankInfoResult
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
			/// <summary>
			/// SelfRankInfoResult holds just a type and a rank, both plain ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
		}
	}
	public class MarsTower
	{
		/// <summary>
		/// The three getters return handles for query_resp, query_self_resp and update. get_subid
		/// tells which one the reply filled.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MarsTower_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MarsTower_get_query_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MarsTower_get_query_self_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_self_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MarsTower_get_update", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_update(IntPtr obj);
	}
	/// <summary>
	/// subid 6 (begin message) carries no part; subid 3 (answer) goes with begin_question_resp.
	/// </summary>
	public class Question
	{
		/// <summary>
		/// get_subid picks among the four resp getters below. Each of them returns a part handle,
		/// not a value.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_get_question_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_question_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_get_begin_question_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_begin_question_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_get_final_score_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_final_score_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_get_day_change_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_day_change_resp(IntPtr obj);
		public class Answer
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_question_refid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_question_refid(IntPtr obj);
			/// <summary>
			/// question_refid, answer_index, total_money and total_exp are all plain ints read
			/// without presence checks.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_answer_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_answer_index(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_total_money", CallingConvention = CallingConvention.Cdecl)] public static extern int get_total_money(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_total_exp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_total_exp(IntPtr obj);
		}
		public class FinalScore
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			/// <summary>
			/// Reads the player name through the same pointer-and-length path as the other string
			/// wrappers. count is a plain int.
			/// </summary>
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
		}
	}
	public class PalaceTreasure
	{
		/// <summary>
		/// Only the subid is bound for PalaceTreasure, so its replies are told apart by that number
		/// alone.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_PalaceTreasure_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
	}
	public class Warlords
	{
		/// <summary>
		/// Warlords has eight part getters, all returning handles. total_score, myscore,
		/// player_rank and combo_count go with CampTotalScore, MyScore, PlayerRank and Combo below.
		/// Each of those wraps one or two ints, so reaching a number takes two calls.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_open_act_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_open_act_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_enter_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_enter_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_query_rank_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_total_score", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_total_score(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_myscore", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_myscore(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_player_rank", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_player_rank(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_combo_count", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_combo_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_get_monster_id", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_monster_id(IntPtr obj);
		public class BattleInfo
		{
			/// <summary>
			/// In BattleInfo only camp is an int. score and player_count come back as IntPtr
			/// handles to sub-records, so they can't be used as numbers directly.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleInfo_get_player_count", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_player_count(IntPtr obj);
		}
		public class BattleCamp
		{
			/// <summary>
			/// BattleCamp carries only a camp int.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_BattleCamp_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
		}
		public class Ranklist
		{
			/// <summary>
			/// info_size bounds get_info. Each returned element has the RankInfo shape below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Ranklist_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class RankInfo
		{
			/// <summary>
			/// RankInfo's seven fields are read without has_ calls. Only player_name goes through
			/// utf8, and the rest are plain ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_battlefield", CallingConvention = CallingConvention.Cdecl)] public static extern int get_battlefield(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_RankInfo_get_combo_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_combo_count(IntPtr obj);
		}
		public class CampTotalScore
		{
			/// <summary>
			/// Each side's total has its own getter and there is no camp index. Reading another
			/// side's total would take a new entry point, not a parameter.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_get_dongzhuojun", CallingConvention = CallingConvention.Cdecl)] public static extern int get_dongzhuojun(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_CampTotalScore_get_zhuhoujun", CallingConvention = CallingConvention.Cdecl)] public static extern int get_zhuhoujun(IntPtr obj);
		}
		public class MyScore
		{
			/// <summary>
			/// MyScore, PlayerRank and Combo each wrap a single int. The handle from the matching
			/// Warlords getter must be passed here to get the number.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_MyScore_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
		}
		public class PlayerRank
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_PlayerRank_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
		}
		public class Combo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Warlords_Combo_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
		}
	}
	/// <summary>
	/// type takes the place of subid here.
	/// </summary>
	public class GroupPray
	{
		/// <summary>
		/// The two member names differ by one letter: pray_data is 1 and pray_date is 2, so mixing
		/// the names up changes which branch runs. get_type marshals the native int unchecked, so
		/// other values pass through unnamed.
		/// </summary>
		public enum Type { pray_data = 1, pray_date = 2 }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern Type get_type(IntPtr obj);
		/// <summary>
		/// get_data returns a handle with the PrayData shape, which holds count and index ints.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_get_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_data(IntPtr obj);
		public class PrayData
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_PrayData_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupPray_PrayData_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		}
	}
	public class GroupFete
	{
		/// <summary>
		/// get_subid tells whether the ikon_info or the reset_count handle holds the reply. Neither
		/// part has a reader class in GroupFete.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupFete_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupFete_get_ikon_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_ikon_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupFete_get_reset_count", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_reset_count(IntPtr obj);
	}
	/// <summary>
	/// Escort records, which ActivityData.OnEscortForage reads. The requests (EscortForageCarMsg)
	/// set subid N and the part of field N.
	/// </summary>
	public class Provender
	{
		/// <summary>
		/// This is the request side: set_subid writes the subid into an outgoing record, and the
		/// get_*_req calls return parts to fill. Of these, AppendReq and InterceptReq have setters
		/// below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_choose_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_choose_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_escort_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_escort_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_refresh_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_refresh_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_append_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_append_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_immediately_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_immediately_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_intercept_req", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_intercept_req(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_query_player", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_player(IntPtr obj);
		/// <summary>
		/// From here on the calls read a reply. get_subid tells which of the resp, intercept_info,
		/// complete, overdue or query_resp parts to open.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_choose_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_choose_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_escort_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_escort_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_refresh_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_refresh_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_append_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_append_resp(IntPtr obj);
		/// <summary>
		/// intercept_info, complete and query_resp go with InterceptInfo, ProvComplete and
		/// QueryResult. The other resp handles are read with Info or InfoArray, depending on their
		/// shape.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_intercept_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_intercept_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_complete", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_complete(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_overdue", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_overdue(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_get_query_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_resp(IntPtr obj);
		public class AppendReq
		{
			/// <summary>
			/// Both setters write into the handle from get_append_req. sn and count are
			/// independent, so each must be set explicitly.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_AppendReq_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_AppendReq_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
		}
		public class InterceptReq
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptReq_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
			/// <summary>
			/// begin_time goes across as a 32-bit int, like sn, so the caller's value must fit in
			/// int range.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptReq_set_begin_time", CallingConvention = CallingConvention.Cdecl)] public static extern void set_begin_time(IntPtr obj, int val);
		}
		public class Info
		{
			/// <summary>
			/// Info's fields are read without presence checks. player_name, group_name and
			/// inter_name are decoded by utf8, while the others, including cd_time and escort_time,
			/// are plain ints.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_provender_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_provender_id(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_prov_intercept", CallingConvention = CallingConvention.Cdecl)] public static extern int get_prov_intercept(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_inter_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_inter_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_inter_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_inter_name(IntPtr obj, ref int len);
			public static string get_inter_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_inter_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_cd_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_cd_time(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_Info_get_escort_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_escort_time(IntPtr obj);
		}
		public class InfoArray
		{
			/// <summary>
			/// info_size bounds get_info. Each element has the Info shape above.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InfoArray_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class InterceptInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
			public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_is_inter", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_is_inter(IntPtr obj);
			/// <summary>
			/// is_inter is true only for a native 1, following the same test as the has_ wrappers.
			/// </summary>
			public static bool get_is_inter(IntPtr obj) { return _get_is_inter(obj) == 1; }
		}
		public class ProvComplete
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_get_prov_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_prov_id(IntPtr obj);
			/// <summary>
			/// Both ProvComplete fields are plain ints with no has_ calls.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_get_inter_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_inter_count(IntPtr obj);
		}
		public class QueryResult
		{
			/// <summary>
			/// Check get_type before get_info. The enum tells Exist (1) from NotExist (2), and any
			/// other native value passes through as an unnamed Type.
			/// </summary>
			public enum Type { Exist = 1, NotExist = 2 }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern Type get_type(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj);
		}
	}
	public class GroupTree
	{
		/// <summary>
		/// get_subid decides whether get_update_tree_info holds the reply. UpdateTreeInfo below
		/// reads that handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_get_update_tree_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_update_tree_info(IntPtr obj);
		public class UpdateTreeInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_water_time", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_water_time(IntPtr obj);
			/// <summary>
			/// All five UpdateTreeInfo fields are optional, each with its own has_ call, so an
			/// update may carry any subset of them.
			/// </summary>
			public static bool has_water_time(IntPtr obj) { return _has_water_time(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_water_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_water_time(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_player_tree_level", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_player_tree_level(IntPtr obj);
			public static bool has_player_tree_level(IntPtr obj) { return _has_player_tree_level(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_player_tree_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_tree_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_next_water_time", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_next_water_time(IntPtr obj);
			public static bool has_next_water_time(IntPtr obj) { return _has_next_water_time(obj) == 1; }
			/// <summary>
			/// Only next_water_time comes back as uint, so it can exceed int.MaxValue (2147483647).
			/// Cast unchecked to int, 3000000000 would become -1294967296, so keep it unsigned or
			/// use long in arithmetic with water_time.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_next_water_time", CallingConvention = CallingConvention.Cdecl)] public static extern uint get_next_water_time(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_tree_level", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_tree_level(IntPtr obj);
			public static bool has_tree_level(IntPtr obj) { return _has_tree_level(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_tree_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_tree_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_tree_exp", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_tree_exp(IntPtr obj);
			public static bool has_tree_exp(IntPtr obj) { return _has_tree_exp(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_tree_exp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_tree_exp(IntPtr obj);
		}
	}
	public class GroupDungeon
	{
		/// <summary>
		/// get_subid chooses between the gathe_info and kill_count handles.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_gathe_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_gathe_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_get_kill_count", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_kill_count(IntPtr obj);
		public class GatheInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_size_gathe_id", CallingConvention = CallingConvention.Cdecl)] public static extern int gathe_id_size(IntPtr obj);
			/// <summary>
			/// Only gathe_id_size is bound here, and get_gathe_count has no size call of its own.
			/// Both lists are read with the same index under that one bound.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_get_gathe_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_gathe_id(IntPtr obj, int index);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupDungeon_GatheInfo_get_gathe_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_gathe_count(IntPtr obj, int index);
		}
	}
	public class GroupTerritory
	{
		/// <summary>
		/// get_subid picks which of the six part handles below holds the reply.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_terrs_info_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_terrs_info_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_reset_award_flag", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_reset_award_flag(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_query_rank_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_rank_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_flag_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_flag_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_get_group_score", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_group_score(IntPtr obj);
		public class TerritoryInfoList
		{
			/// <summary>
			/// info_size bounds get_info. Each element has the TerritoryInfo shape, with terr_id,
			/// group_name and group_leader.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_has_first_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_first_group_name(IntPtr obj);
			/// <summary>
			/// first_group_name and first_player_name are optional strings. Read each with its get_
			/// only after its has_ returns true.
			/// </summary>
			public static bool has_first_group_name(IntPtr obj) { return _has_first_group_name(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_get_first_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_first_group_name(IntPtr obj, ref int len);
			public static string get_first_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_first_group_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_has_first_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_first_player_name(IntPtr obj);
			public static bool has_first_player_name(IntPtr obj) { return _has_first_player_name(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_get_first_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_first_player_name(IntPtr obj, ref int len);
			public static string get_first_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_first_player_name(obj, ref len); return utf8(ptr, len); }
		}
		public class TerritoryInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfo_get_terr_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_terr_id(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			/// <summary>
			/// group_name and group_leader are both decoded from a pointer and byte length. Neither
			/// has a presence test in TerritoryInfo.
			/// </summary>
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfo_get_group_leader", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_leader(IntPtr obj, ref int len);
			public static string get_group_leader(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_leader(obj, ref len); return utf8(ptr, len); }
		}
		public class Ranklist
		{
			/// <summary>
			/// info_size bounds get_info. Each element is read with RankInfo below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_Ranklist_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_Ranklist_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class RankInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_player_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			/// <summary>
			/// RankInfo mixes five int fields with two utf8-decoded strings, player_name and
			/// group_name.
			/// </summary>
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_RankInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
		}
		public class FlagInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_has_cur_hp", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_cur_hp(IntPtr obj);
			/// <summary>
			/// Every FlagInfo field has a has_ call, so a record may carry any subset of cur_hp,
			/// total_hp and group_name.
			/// </summary>
			public static bool has_cur_hp(IntPtr obj) { return _has_cur_hp(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_get_cur_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_cur_hp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_has_total_hp", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_total_hp(IntPtr obj);
			public static bool has_total_hp(IntPtr obj) { return _has_total_hp(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_get_total_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_total_hp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_has_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_group_name(IntPtr obj);
			public static bool has_group_name(IntPtr obj) { return _has_group_name(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_FlagInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
		}
		public class ActResult
		{
			/// <summary>
			/// ActResult holds a rank int and two strings, read without has_ calls.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_ActResult_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_ActResult_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_ActResult_get_group_leader", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_leader(IntPtr obj, ref int len);
			public static string get_group_leader(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_leader(obj, ref len); return utf8(ptr, len); }
		}
		public class GroupScoreList
		{
			/// <summary>
			/// groups_size bounds get_groups. Each element has the GroupScore shape, holding a
			/// rank, group_name and damage.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScoreList_size_groups", CallingConvention = CallingConvention.Cdecl)] public static extern int groups_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScoreList_get_groups", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_groups(IntPtr obj, int index);
		}
		public class GroupScore
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScore_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScore_get_group_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_group_name(IntPtr obj, ref int len);
			public static string get_group_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_group_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_GroupTerritory_GroupScore_get_damage", CallingConvention = CallingConvention.Cdecl)] public static extern int get_damage(IntPtr obj);
		}
	}
	/// <summary>
	/// The award-flag mask (an IntArray) of the limited-time activities.
	/// </summary>
	public class LimitTimeCommon
	{
		/// <summary>
		/// get_result returns a handle to the mask, not a value, so reading a flag takes a further
		/// call on that handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LimitTimeCommon_get_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_result(IntPtr obj);
	}
	public class SkyBook
	{
		/// <summary>
		/// get_data returns a handle for the SkyBook payload.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_SkyBook_get_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_data(IntPtr obj);
	}
	public class TLPayAmount
	{
		/// <summary>
		/// One class both reads and writes: get_flag_info returns a handle from a reply, and
		/// set_index writes an int into a request.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_get_flag_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_flag_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmount_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}
	public class TLPayAmountN1
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmountN1_get_flag_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_flag_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmountN1_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		/// <summary>
		/// TLPayAmountN1 adds set_choice to set_index. Both write plain ints into the record behind
		/// obj.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPayAmountN1_set_choice", CallingConvention = CallingConvention.Cdecl)] public static extern void set_choice(IntPtr obj, int val);
	}
	public class LevelFund
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LevelFund_get_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_result(IntPtr obj);
		/// <summary>
		/// set_buy writes an int flag into a request, while get_result and get_award return handles
		/// from a reply.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LevelFund_set_buy", CallingConvention = CallingConvention.Cdecl)] public static extern void set_buy(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LevelFund_get_award", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_award(IntPtr obj);
	}
	public class MonthCard
	{
		/// <summary>
		/// get_flag_info returns a handle, not a flag value.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MonthCard_get_flag_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_flag_info(IntPtr obj);
	}
	public class MonthCardPresented
	{
		/// <summary>
		/// get_success follows the == 1 test. player_name is decoded by utf8, and set_target_sn
		/// writes the target into a request record.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MonthCardPresented_get_success", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_success(IntPtr obj);
		public static bool get_success(IntPtr obj) { return _get_success(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MonthCardPresented_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
		public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_MonthCardPresented_set_target_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_target_sn(IntPtr obj, int val);
	}
	public class ImperialContest
	{
		/// <summary>
		/// get_subid picks which of the nine part handles below holds the reply. Summary and
		/// MyScore are the shapes read here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_summary_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_summary_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_daily_medal_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_daily_medal_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_week_medal_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_week_medal_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_tryout_rank_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_tryout_rank_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_knockout_rank_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_knockout_rank_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_my_tryout_score", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_my_tryout_score(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_tryout_remain_time", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_tryout_remain_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_ready_remain_time", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_ready_remain_time(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_get_fight_remain_time", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_fight_remain_time(IntPtr obj);
		public class Summary
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_Summary_has_day_champion", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_day_champion(IntPtr obj);
			/// <summary>
			/// Both champions are optional and come back as handles, not strings. Test
			/// has_day_champion or has_week_champion before opening them.
			/// </summary>
			public static bool has_day_champion(IntPtr obj) { return _has_day_champion(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_Summary_get_day_champion", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_day_champion(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_Summary_has_week_champion", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_week_champion(IntPtr obj);
			public static bool has_week_champion(IntPtr obj) { return _has_week_champion(obj) == 1; }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_Summary_get_week_champion", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_week_champion(IntPtr obj);
		}
		public class MyScore
		{
			/// <summary>
			/// A single int score read from its handle.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_ImperialContest_MyScore_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
		}
	}
	public class SwordPool
	{
		/// <summary>
		/// Unlike the other data getters here, get_sword_pool_data returns an int directly, not a
		/// handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_SwordPool_get_sword_pool_data", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sword_pool_data(IntPtr obj);
	}
	public class TimeLimitItemExchange
	{
		/// <summary>
		/// get_exchange_result returns a handle. item_id and result_item_id are read from
		/// ItemExchangeRequest handles as plain ints.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TimeLimitItemExchange_get_exchange_result", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_exchange_result(IntPtr obj);
		public class ItemExchangeRequest
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TimeLimitItemExchange_ItemExchangeRequest_get_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item_id(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TimeLimitItemExchange_ItemExchangeRequest_get_result_item_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_result_item_id(IntPtr obj);
		}
	}
	public class LuckyWheel
	{
		/// <summary>
		/// set_subid writes into a request, and get_subid reads a reply's subid. The rest of
		/// LuckyWheel reads a reply.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_set_subid", CallingConvention = CallingConvention.Cdecl)] public static extern void set_subid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_get_rank_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_data(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_has_award_index", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_award_index(IntPtr obj);
		/// <summary>
		/// award_index is optional. has_award_index tells whether get_award_index reads a sent
		/// value.
		/// </summary>
		public static bool has_award_index(IntPtr obj) { return _has_award_index(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_get_award_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_award_index(IntPtr obj);
		public class RankData
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_RankData_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			/// <summary>
			/// get_rank_list takes no index and returns one handle for the whole list, unlike the
			/// indexed list getters in this file.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_LuckyWheel_RankData_get_rank_list", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_rank_list(IntPtr obj);
		}
	}
	/// <summary>
	/// finished: the elite dungeons finished, for MainPlayer.SyncEliteChallege.
	/// </summary>
	public class EliteDungeon
	{
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_EliteDungeon_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		/// <summary>
		/// get_finished returns a handle that still has to be read.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_EliteDungeon_get_finished", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_finished(IntPtr obj);
	}
	public class RoomEscape
	{
		/// <summary>
		/// get_subid tells whether the query_resp or the update handle carries the reply.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RoomEscape_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RoomEscape_get_query_resp", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_query_resp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_RoomEscape_get_update", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_update(IntPtr obj);
	}
	public class FreeTreasure
	{
		/// <summary>
		/// get_subid picks between the update handle (UpdateData) and the load_rank_list handle
		/// (RankList).
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_get_update", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_update(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_get_load_rank_list", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_load_rank_list(IntPtr obj);
		public class UpdateData
		{
			/// <summary>
			/// All six UpdateData counts are plain ints read with no presence checks.
			/// get_glod_box_count keeps the entry-point name as it stands.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_kill_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_kill_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_silver_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_silver_box_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_glod_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_glod_box_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_masonry_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_masonry_box_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_UpdateData_get_king_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_king_box_count(IntPtr obj);
		}
		public class RankList
		{
			/// <summary>
			/// info_size bounds get_info, and each element has the RankInfo shape.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankList_size_info", CallingConvention = CallingConvention.Cdecl)] public static extern int info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankList_get_info", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_info(IntPtr obj, int index);
		}
		public class RankInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_get_rank", CallingConvention = CallingConvention.Cdecl)] public static extern int get_rank(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
			public static string get_player_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_player_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_get_score", CallingConvention = CallingConvention.Cdecl)] public static extern int get_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_get_kill_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_kill_count(IntPtr obj);
			/// <summary>
			/// RankInfo reads rank, score, kill_count and box_count as ints and player_name through
			/// utf8.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_FreeTreasure_RankInfo_get_box_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_box_count(IntPtr obj);
		}
	}
	public class TLPurchase
	{
		/// <summary>
		/// get_subid tells how to read the handle that get_data returns.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPurchase_get_subid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_TLPurchase_get_data", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_data(IntPtr obj);
	}
}
}
