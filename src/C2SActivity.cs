/*
 * Declares P/Invoke bindings into the native libproto library for an activity request message and
 * its nested BeheadedCaptureFlag message types. Each message lives in native memory and is
 * addressed only through an IntPtr handle. A caller gets a handle from Create, reads or fills it
 * through the static set_, get_, has_, add_ and size accessors, moves bytes in and out with Parse
 * and Serialize, and releases it with Free. No managed object holds message state: the classes
 * only group static methods, and every call passes the handle explicitly. Presence checks turn the
 * native int result into a bool by comparing it with 1.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
public partial class C2SActivity
{
	/// <summary>
	/// The constructor does nothing and the class declares no instance fields. Every member is
	/// static and works on a handle passed in, so creating a C2SActivity object gives no access to
	/// any message.
	/// </summary>
	public C2SActivity()
	{
	}
	
	public partial class BeheadedCaptureFlag
	{
		/// <summary>
		/// The library is loaded and the export is looked up on the first call, not at startup. So
		/// a missing libproto shows up then as DllNotFoundException, and an EntryPoint string that
		/// does not exactly match the native export shows up as EntryPointNotFoundException. The
		/// handle returned here is an IntPtr, which releases nothing when it goes out of scope, and
		/// the garbage collector will not free it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		/// <summary>
		/// Free is the release counterpart of Create, so each handle obtained from Create needs
		/// exactly one matching Free call. Every binding declares Cdecl, and this must match how
		/// the native exports were built; a mismatch leaves the stack unbalanced on 32-bit x86.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		/// <summary>
		/// Clear works on a live handle in place, so one message can be reset and reused without a
		/// Free and Create pair.
		/// </summary>
		[DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		/// <summary>
		/// The receiving handle comes first and the source second, as the parameter names say. Both
		/// should be handles of this same message type, because the signature is an untyped IntPtr
		/// and the managed side checks nothing.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// Parse reads size bytes starting at buf into obj. Because buf is an IntPtr rather than a
		/// byte array, a managed array has to be pinned (a fixed block or a pinned GCHandle) or
		/// copied into unmanaged memory with Marshal.AllocHGlobal and Marshal.Copy first. That
		/// memory must hold at least size bytes. The int result is passed back untouched, so the
		/// caller has to inspect it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Serialize writes into memory the caller supplies. The same pinning rule as Parse
		/// applies, and size must not exceed the bytes actually behind buf, because the native side
		/// only knows the number it is given.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		 
		/// <summary>
		/// This constructor is empty as well; the nested type only groups static bindings and is
		/// never needed as an instance.
		/// </summary>
		public BeheadedCaptureFlag()
		{
		}
		
		/// <summary>
		/// The raw export returns an int. It stays private so that callers go through the bool
		/// wrapper below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_subid(IntPtr obj);
		/// <summary>
		/// The test is exact equality with 1. A native result of 1 gives true and 0 gives false,
		/// and any other value, such as 2 or -1, also gives false. Every has_ method in this file
		/// follows the same rule.
		/// </summary>
		public static bool has_subid(IntPtr obj)
		{
			return _has_subid(obj) == 1;
		}
		
		/// <summary>
		/// subid is the only field of BeheadedCaptureFlag with a setter, and it takes a plain int.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_subid(IntPtr obj, int val);
		/// <summary>
		/// The int returned here carries no presence information of its own, so has_subid is how a
		/// caller tells whether the field was set.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_subid(IntPtr obj);
		
		/// <summary>
		/// These constants run from 2 through 14, one before each sub-object accessor, in the order
		/// the accessors appear; subid has none.
		/// </summary>
		public const int enter_req = 2;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_enter_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_enter_req(IntPtr obj);
		public static bool has_enter_req(IntPtr obj)
		{
			return _has_enter_req(obj) == 1;
		}
		
		/// <summary>
		/// Unlike get_subid, this getter returns a handle rather than a value, and no set_ binding
		/// exists for it. The sub-object's contents are reached by passing the returned handle to
		/// other bindings.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_enter_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_enter_req(IntPtr obj);
		 
		public const int my_qualifying_score = 3;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_my_qualifying_score", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_my_qualifying_score(IntPtr obj);
		public static bool has_my_qualifying_score(IntPtr obj)
		{
			return _has_my_qualifying_score(obj) == 1;
		}
		
		/// <summary>
		/// my_qualifying_score follows the same handle pattern. Calling has_my_qualifying_score
		/// first tells whether the sub-object is present before its handle is used.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_my_qualifying_score", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_my_qualifying_score(IntPtr obj);
		 
		public const int qualifying_remain_time = 4;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_qualifying_remain_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_qualifying_remain_time(IntPtr obj);
		public static bool has_qualifying_remain_time(IntPtr obj)
		{
			return _has_qualifying_remain_time(obj) == 1;
		}
		
		/// <summary>
		/// The two remain-time accessors, with constants 4 and 5, also return handles, not numbers,
		/// even though their names suggest durations.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_qualifying_remain_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_qualifying_remain_time(IntPtr obj);
		 
		public const int ready_remain_time = 5;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_ready_remain_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_ready_remain_time(IntPtr obj);
		public static bool has_ready_remain_time(IntPtr obj)
		{
			return _has_ready_remain_time(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_ready_remain_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_ready_remain_time(IntPtr obj);
		 
		public const int qualifying_rank_req = 6;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_qualifying_rank_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_qualifying_rank_req(IntPtr obj);
		public static bool has_qualifying_rank_req(IntPtr obj)
		{
			return _has_qualifying_rank_req(obj) == 1;
		}
		
		/// <summary>
		/// The req and resp accessors come in pairs with consecutive constants: 6 and 7 here, then
		/// 8 and 9, 10 and 11, and 12 and 13.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_qualifying_rank_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_qualifying_rank_req(IntPtr obj);
		 
		public const int qualifying_rank_resp = 7;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_qualifying_rank_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_qualifying_rank_resp(IntPtr obj);
		public static bool has_qualifying_rank_resp(IntPtr obj)
		{
			return _has_qualifying_rank_resp(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_qualifying_rank_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_qualifying_rank_resp(IntPtr obj);
		 
		public const int occupation_req = 8;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_occupation_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_occupation_req(IntPtr obj);
		public static bool has_occupation_req(IntPtr obj)
		{
			return _has_occupation_req(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_occupation_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_occupation_req(IntPtr obj);
		 
		public const int occupation_resp = 9;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_occupation_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_occupation_resp(IntPtr obj);
		public static bool has_occupation_resp(IntPtr obj)
		{
			return _has_occupation_resp(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_occupation_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_occupation_resp(IntPtr obj);
		 
		public const int self_occupation_req = 10;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_self_occupation_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_self_occupation_req(IntPtr obj);
		public static bool has_self_occupation_req(IntPtr obj)
		{
			return _has_self_occupation_req(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_self_occupation_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_self_occupation_req(IntPtr obj);
		 
		public const int self_occupation_resp = 11;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_self_occupation_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_self_occupation_resp(IntPtr obj);
		public static bool has_self_occupation_resp(IntPtr obj)
		{
			return _has_self_occupation_resp(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_self_occupation_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_self_occupation_resp(IntPtr obj);
		 
		public const int week_req = 12;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_week_req", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_week_req(IntPtr obj);
		public static bool has_week_req(IntPtr obj)
		{
			return _has_week_req(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_week_req", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_week_req(IntPtr obj);
		 
		public const int week_resp = 13;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_week_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_week_resp(IntPtr obj);
		public static bool has_week_resp(IntPtr obj)
		{
			return _has_week_resp(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_week_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_week_resp(IntPtr obj);
		 
		/// <summary>
		/// occupation_end_resp, at 14, is the last constant and has no req partner, unlike the four
		/// pairs before it.
		/// </summary>
		public const int occupation_end_resp = 14;
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_has_occupation_end_resp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_occupation_end_resp(IntPtr obj);
		public static bool has_occupation_end_resp(IntPtr obj)
		{
			return _has_occupation_end_resp(obj) == 1;
		}
		
		[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_get_occupation_end_resp", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_occupation_end_resp(IntPtr obj);
		
		/// <summary>
		/// BeheadedCaptureFlagRank is a separate native message with its own Create and Free, so
		/// its handles follow the same one-Free-per-Create rule. It has no scalar fields, only a
		/// repeated rank_info list reached through size, add and get.
		/// </summary>
		public class BeheadedCaptureFlagRank
		{
			[DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			 
			/// <summary>
			/// The returned count bounds the indexes for get_rank_info, which run from 0 to the
			/// count minus one; a count of 3 allows 0, 1 and 2. Nothing on the managed side checks
			/// the index before passing it on.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank_size_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern int rank_info_size(IntPtr obj);
			/// <summary>
			/// add_rank_info takes no value and returns a handle, not a count or a status, so the
			/// new element is filled through that handle after the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank_add_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_rank_info(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank_get_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_rank_info(IntPtr obj, int index);
		}
		
		/// <summary>
		/// BeheadedCaptureFlagTotalRank has the same lifecycle and rank_info list as the Rank
		/// message, plus a second list named score. The two lists have separate counts, and these
		/// bindings do nothing to keep their lengths equal.
		/// </summary>
		public class BeheadedCaptureFlagTotalRank
		{
			[DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			 
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_size_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern int rank_info_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_add_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_rank_info(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_get_rank_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_rank_info(IntPtr obj, int index);
			 
			/// <summary>
			/// Check score indexes against score_size and rank_info indexes against rank_info_size.
			/// A count of 4 from one of them says nothing about how many elements the other list
			/// has.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_size_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern int score_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_add_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_score(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank_get_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_score(IntPtr obj, int index);
		}
		
		/// <summary>
		/// MyScore holds a single int field, score, with the same presence check, setter and getter
		/// pattern as subid.
		/// </summary>
		public class MyScore
		{
			[DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag_MyScore", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag_MyScore", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag_MyScore", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag_MyScore", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_MyScore_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_MyScore_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			 
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_MyScore_has_score", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_score(IntPtr obj);
			/// <summary>
			/// The comparison is again exact equality with 1, so a native 0 or any value other than
			/// 1 reads as false.
			/// </summary>
			public static bool has_score(IntPtr obj)
			{
				return _has_score(obj) == 1;
			}
			
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_MyScore_set_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_score(IntPtr obj, int val);
			/// <summary>
			/// get_score returns a plain int, unlike the outer get_my_qualifying_score, which
			/// returns a handle. A caller that gets 0 back cannot tell from it alone whether score
			/// was set, so has_score is checked separately.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_MyScore_get_score", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_score(IntPtr obj);
		}
	}
	
	/// <summary>
	/// The outer presence checks take a C2SActivity handle. BeheadedCaptureFlag.has_subid has the
	/// same name but expects a nested handle, and since both parameters are IntPtr, the compiler
	/// cannot catch a handle passed to the wrong one.
	/// </summary>
	public static bool has_subid(IntPtr obj)
	{
		return _has_subid(obj) == 1;
	}
	 
	/// <summary>
	/// Each outer has_ method below is the same one-line conversion from the native int to a bool,
	/// differing only in which field it asks about.
	/// </summary>
	public static bool has_king_defence(IntPtr obj)
	{
		return _has_king_defence(obj) == 1;
	}
	 
	public static bool has_online_arena_start_match(IntPtr obj)
	{
		return _has_online_arena_start_match(obj) == 1;
	}
	 
	public static bool has_online_arena_cancel_match(IntPtr obj)
	{
		return _has_online_arena_cancel_match(obj) == 1;
	}
	 
	public static bool has_online_arena_update(IntPtr obj)
	{
		return _has_online_arena_update(obj) == 1;
	}
	 
	public static bool has_online_arena_match_result(IntPtr obj)
	{
		return _has_online_arena_match_result(obj) == 1;
	}
	 
	public static bool has_offline_arena(IntPtr obj)
	{
		return _has_offline_arena(obj) == 1;
	}
	 
	public static bool has_mazefindgem(IntPtr obj)
	{
		return _has_mazefindgem(obj) == 1;
	}
	 
	public static bool has_world_boss(IntPtr obj)
	{
		return _has_world_boss(obj) == 1;
	}
	 
	public static bool has_online_hook(IntPtr obj)
	{
		return _has_online_hook(obj) == 1;
	}
	 
	public static bool has_riding_alone(IntPtr obj)
	{
		return _has_riding_alone(obj) == 1;
	}
	 
	public static bool has_question(IntPtr obj)
	{
		return _has_question(obj) == 1;
	}
	 
	public static bool has_bloody_battle(IntPtr obj)
	{
		return _has_bloody_battle(obj) == 1;
	}
	 
	public static bool has_boat_arrow(IntPtr obj)
	{
		return _has_boat_arrow(obj) == 1;
	}
	 
	public static bool has_palace_treasure(IntPtr obj)
	{
		return _has_palace_treasure(obj) == 1;
	}
	 
	public static bool has_warlords(IntPtr obj)
	{
		return _has_warlords(obj) == 1;
	}
	 
	public static bool has_group_pray(IntPtr obj)
	{
		return _has_group_pray(obj) == 1;
	}
	 
	public static bool has_group_fete(IntPtr obj)
	{
		return _has_group_fete(obj) == 1;
	}
	 
	public static bool has_soul_temple(IntPtr obj)
	{
		return _has_soul_temple(obj) == 1;
	}
	 
	public static bool has_open_server_gift(IntPtr obj)
	{
		return _has_open_server_gift(obj) == 1;
	}
	 
	public static bool has_limit_time_levelup(IntPtr obj)
	{
		return _has_limit_time_levelup(obj) == 1;
	}
	 
	public static bool has_limit_time_fightval(IntPtr obj)
	{
		return _has_limit_time_fightval(obj) == 1;
	}
	 
	public static bool has_limit_time_gift(IntPtr obj)
	{
		return _has_limit_time_gift(obj) == 1;
	}
	 
	public static bool has_money_tree(IntPtr obj)
	{
		return _has_money_tree(obj) == 1;
	}
	 
	public static bool has_provender(IntPtr obj)
	{
		return _has_provender(obj) == 1;
	}
	 
	public static bool has_group_tree(IntPtr obj)
	{
		return _has_group_tree(obj) == 1;
	}
	 
	public static bool has_group_dungeon(IntPtr obj)
	{
		return _has_group_dungeon(obj) == 1;
	}
	 
	public static bool has_group_territory(IntPtr obj)
	{
		return _has_group_territory(obj) == 1;
	}
	 
	public static bool has_limit_time_levelrank(IntPtr obj)
	{
		return _has_limit_time_levelrank(obj) == 1;
	}
	 
	public static bool has_lucklybag(IntPtr obj)
	{
		return _has_lucklybag(obj) == 1;
	}
	 
	public static bool has_cost_amount(IntPtr obj)
	{
		return _has_cost_amount(obj) == 1;
	}
	 
	public static bool has_pay_amount(IntPtr obj)
	{
		return _has_pay_amount(obj) == 1;
	}
	 
	public static bool has_first_pay(IntPtr obj)
	{
		return _has_first_pay(obj) == 1;
	}
	 
	public static bool has_online_gift(IntPtr obj)
	{
		return _has_online_gift(obj) == 1;
	}
	 
	/// <summary>
	/// tl_pay_amount and the later tl_pay_amount_n1 are checked separately; a true result for one
	/// says nothing about the other.
	/// </summary>
	public static bool has_tl_pay_amount(IntPtr obj)
	{
		return _has_tl_pay_amount(obj) == 1;
	}
	 
	public static bool has_tl_vip_lvup(IntPtr obj)
	{
		return _has_tl_vip_lvup(obj) == 1;
	}
	 
	public static bool has_mars_tower(IntPtr obj)
	{
		return _has_mars_tower(obj) == 1;
	}
	 
	public static bool has_new_levelup(IntPtr obj)
	{
		return _has_new_levelup(obj) == 1;
	}
	 
	public static bool has_fitht_val(IntPtr obj)
	{
		return _has_fitht_val(obj) == 1;
	}
	 
	public static bool has_horse_feedback(IntPtr obj)
	{
		return _has_horse_feedback(obj) == 1;
	}
	 
	public static bool has_soul_level_up(IntPtr obj)
	{
		return _has_soul_level_up(obj) == 1;
	}
	 
	public static bool has_equipment_val(IntPtr obj)
	{
		return _has_equipment_val(obj) == 1;
	}
	 
	public static bool has_login_gift(IntPtr obj)
	{
		return _has_login_gift(obj) == 1;
	}
	 
	public static bool has_monthcard_gift(IntPtr obj)
	{
		return _has_monthcard_gift(obj) == 1;
	}
	 
	public static bool has_level_fund(IntPtr obj)
	{
		return _has_level_fund(obj) == 1;
	}
	 
	public static bool has_imperial_contest(IntPtr obj)
	{
		return _has_imperial_contest(obj) == 1;
	}
	 
	public static bool has_single_pay(IntPtr obj)
	{
		return _has_single_pay(obj) == 1;
	}
	 
	public static bool has_sword_pool(IntPtr obj)
	{
		return _has_sword_pool(obj) == 1;
	}
	 
	public static bool has_sky_book(IntPtr obj)
	{
		return _has_sky_book(obj) == 1;
	}
	 
	public static bool has_star_point(IntPtr obj)
	{
		return _has_star_point(obj) == 1;
	}
	 
	public static bool has_wing_feed_back(IntPtr obj)
	{
		return _has_wing_feed_back(obj) == 1;
	}
	 
	public static bool has_time_limit_item_exchange(IntPtr obj)
	{
		return _has_time_limit_item_exchange(obj) == 1;
	}
	 
	public static bool has_costamount_cash(IntPtr obj)
	{
		return _has_costamount_cash(obj) == 1;
	}
	 
	public static bool has_tl_pay_amount_n1(IntPtr obj)
	{
		return _has_tl_pay_amount_n1(obj) == 1;
	}
	 
	public static bool has_cross_1v1(IntPtr obj)
	{
		return _has_cross_1v1(obj) == 1;
	}
	 
	/// <summary>
	/// cross_1v1, cross_3v3 and cross_enter are three independent presence checks, so the results
	/// may be any mix of true and false.
	/// </summary>
	public static bool has_cross_3v3(IntPtr obj)
	{
		return _has_cross_3v3(obj) == 1;
	}
	 
	public static bool has_cross_enter(IntPtr obj)
	{
		return _has_cross_enter(obj) == 1;
	}
	 
	public static bool has_monthcard_presented(IntPtr obj)
	{
		return _has_monthcard_presented(obj) == 1;
	}
	 
	public static bool has_lucky_wheel(IntPtr obj)
	{
		return _has_lucky_wheel(obj) == 1;
	}
	 
	public static bool has_elite_dungeon(IntPtr obj)
	{
		return _has_elite_dungeon(obj) == 1;
	}
	 
	public static bool has_tl_pay_backamount(IntPtr obj)
	{
		return _has_tl_pay_backamount(obj) == 1;
	}
	 
	public static bool has_luck_redenvelope(IntPtr obj)
	{
		return _has_luck_redenvelope(obj) == 1;
	}
	 
	public static bool has_tl_payback_integral(IntPtr obj)
	{
		return _has_tl_payback_integral(obj) == 1;
	}
	 
	public static bool has_room_escape(IntPtr obj)
	{
		return _has_room_escape(obj) == 1;
	}
	 
	public static bool has_bless_temple(IntPtr obj)
	{
		return _has_bless_temple(obj) == 1;
	}
	 
	public static bool has_free_treasure(IntPtr obj)
	{
		return _has_free_treasure(obj) == 1;
	}
	 
	public static bool has_tl_purchase(IntPtr obj)
	{
		return _has_tl_purchase(obj) == 1;
	}
	 
	/// <summary>
	/// This checks the outer message for the sub-object that the nested BeheadedCaptureFlag class
	/// binds. The nested class's methods take that sub-object's own handle, not this outer
	/// C2SActivity handle.
	/// </summary>
	public static bool has_beheaded_captureflag(IntPtr obj)
	{
		return _has_beheaded_captureflag(obj) == 1;
	}
	}
}
