/*
 * Binds C# to native message objects in the libproto library through P/Invoke, for two message
 * types nested under BeheadedCaptureFlag. Every operation is a static method on an opaque IntPtr
 * handle. A caller gets a handle from Create, fills or reads it through the field accessors, moves
 * bytes in or out with Parse and Serialize, and finally passes it to Free. No managed state is
 * kept between calls. The native side holds the message and the managed classes only forward
 * arguments.
 */
using System;

public partial class Proto
{
	public partial class C2SActivity
	{
		public unsafe partial class BeheadedCaptureFlag
		{
			/// <summary>
			/// Message with two scalar int fields, item_id and item_count. Each field has a has_
			/// test, a setter and a getter, and all of them take the handle made by this class's
			/// Create.
			/// </summary>
			public unsafe class OccupationInfoAward
			{
				#region Define
				/// <summary>
				/// Binding is lazy: libproto is loaded and the entry point looked up on the first
				/// call. A missing library surfaces then as DllNotFoundException, and a missing
				/// symbol as EntryPointNotFoundException, not at startup.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				/// <summary>
				/// Takes the handle from this class's Create. A handle from another message class
				/// does not match this entry point's type, even though both are plain IntPtr values
				/// the compiler cannot tell apart.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				/// <summary>
				/// Works in place on obj and returns nothing, so the managed side gets no signal of
				/// failure.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				/// <summary>
				/// Argument order matters: obj is the target and from is the source, and both
				/// should come from this same message class.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);
				/// <summary>
				/// buf is a raw native address read for size bytes. A managed byte[] has to be
				/// pinned with fixed or a GCHandle for the whole call, since the GC may otherwise
				/// move it. The int result is passed back unchanged.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Writes into a caller-supplied buffer of size bytes with the same pinning rule as
				/// Parse. The int result is returned unchanged and its meaning is decided natively.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Raw native flag kept private so that callers go through has_item_id, which turns
				/// the int into a bool.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_has_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_item_id(IntPtr obj);
				/// <summary>
				/// The value crosses as a 32-bit int with no range checks on the managed side.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_set_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_item_id(IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_get_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_item_id(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_has_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_item_count(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_set_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_item_count(IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoAward_get_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_item_count(IntPtr obj);
				// Use On Object
				public static System.Boolean has_item_id(IntPtr obj)                      {  return _has_item_id(obj) == 1;  }
				/// <summary>
				/// Only an exact 1 counts as present. A native return of 1 gives true, while 0, 2
				/// or -1 all give false, so any nonzero value other than 1 reads as absent.
				/// </summary>
				public static System.Boolean has_item_count(IntPtr obj)                      {  return _has_item_count(obj) == 1;  }
				#endregion Define
			}

			/// <summary>
			/// Message with two repeated fields, rank_info and award_info. Each has a size query,
			/// an add that returns a handle to a new element, and an indexed getter.
			/// </summary>
			public unsafe class OccupationInfoRank
			{
				#region Define
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Element count of rank_info, read fresh from native code on each call. Read it
				/// again after add_rank_info instead of caching it.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_size_rank_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int rank_info_size(IntPtr obj);
				/// <summary>
				/// Returns an IntPtr to the added element rather than taking a value, so the caller
				/// fills the element through that handle.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_add_rank_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr add_rank_info(IntPtr obj);
				/// <summary>
				/// index goes straight to native code. Nothing here checks it against
				/// rank_info_size, so a loop over 0 to rank_info_size minus 1 is the caller's job.
				/// The same holds for get_award_info.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_get_rank_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr get_rank_info(IntPtr obj, int index);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_size_award_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int award_info_size(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_add_award_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr add_award_info(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BeheadedCaptureFlag_OccupationInfoRank_get_award_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr get_award_info(IntPtr obj, int index);
				#endregion Define
			}
		}
	}
}
