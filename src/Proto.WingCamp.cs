/*
 * Exposes native message objects from the libproto library to C# through static P/Invoke wrappers,
 * with one nested class per message type: C2SWing with its nested AdvanceInfoUpdate and
 * StarInfoUpdate, plus CampActive, CampLimitData and CampSwitchRequest. Each message lives in
 * native memory and is handled only as an IntPtr, which every wrapper method passes unchanged to a
 * matching Cdecl export. Each class offers Create, Free, Clear, CopyFrom, Parse and Serialize,
 * plus field accessors. Scalar fields use has_/set_/get_ triples, and CampSwitchRequest's lists
 * use size/add/indexed-get. No class holds state, so the caller tracks which class a handle
 * belongs to and when to free it.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	/// <summary>
	/// Wrapper for a message that carries a subid and six sub-message slots, each with a has_ check
	/// and a getter that returns another native pointer; it has no setters for those slots, so this
	/// class cannot attach a sub-message.
	/// </summary>
	public class C2SWing
	{
		/// <summary>
		/// Plain int constants running 2 through 7, with no 0 or 1. Each shares its name with one
		/// of the six has_/get_ pairs below. They are compile-time constants, so code using them
		/// keeps its own copy, and changing a value here needs that code to be rebuilt.
		/// </summary>
		public const int advance_request = 2;
		public const int star_request = 3;
		public const int advance_info_update = 4;
		public const int star_info_update = 5;
		public const int equip_wing = 6;
		public const int unequip_wing = 7;
		
		/// <summary>
		/// Every import in this file uses Cdecl, which must match how libproto exports these
		/// functions; on 32-bit x86, a mismatch leaves the stack unbalanced after each call. The
		/// runtime resolves "libproto" to the platform's library file name when the method is first
		/// called, not when the class loads.
		/// </summary>
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr create_Proto_C2SWing();
		
		/// <summary>
		/// Returns a fresh native handle. The C# side keeps no record of it and has no finalizer or
		/// SafeHandle, so unless Free is called with this pointer, the native object is never
		/// released by this code.
		/// </summary>
		public static IntPtr Create()
		{
			return create_Proto_C2SWing();
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void free_Proto_C2SWing(IntPtr obj);
		
		/// <summary>
		/// Must receive a handle from C2SWing.Create. After this call, obj must not be passed to
		/// any method here again, because the native memory behind it has been handed back through
		/// the free export.
		/// </summary>
		public static void Free(IntPtr obj)
		{
			free_Proto_C2SWing(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void clear_Proto_C2SWing(IntPtr obj);
		
		/// <summary>
		/// Unlike Free, Clear leaves the handle in use, so one object can be reset and refilled,
		/// for example before a second Parse into the same handle.
		/// </summary>
		public static void Clear(IntPtr obj)
		{
			clear_Proto_C2SWing(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void copyfrom_Proto_C2SWing(IntPtr obj, IntPtr from);
		
		/// <summary>
		/// Argument order is destination first: obj receives the contents of from. Swapping the two
		/// would overwrite the source instead. Both pointers should be C2SWing handles, because the
		/// IntPtr type lets any pointer through without a check.
		/// </summary>
		public static void CopyFrom(IntPtr obj, IntPtr from)
		{
			copyfrom_Proto_C2SWing(obj, from);
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_parse_from_buf(IntPtr obj, IntPtr buf, int size);
		
		/// <summary>
		/// The buffer is a raw IntPtr, so a managed byte[] must be pinned first (with fixed or
		/// GCHandle) or copied into memory from Marshal.AllocHGlobal. size is passed without a
		/// check against the buffer. The int result comes back untouched from the native parser,
		/// and this wrapper assigns it no meaning.
		/// </summary>
		public static int Parse(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_C2SWing_parse_from_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
		
		/// <summary>
		/// Same buffer rules as Parse: the caller supplies memory of at least size bytes and keeps
		/// it valid for the call. The native return value is passed through as is, so callers must
		/// read it to learn the outcome; nothing here throws.
		/// </summary>
		public static int Serialize(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_C2SWing_serialize_to_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_subid(IntPtr obj);
		
		/// <summary>
		/// Maps the native int to bool by an exact compare with 1. For example, 1 gives true, while
		/// 0, 2 or -1 all give false. Every has_ wrapper in this file uses the same rule.
		/// </summary>
		public static bool has_subid(IntPtr obj)
		{
			return Proto_C2SWing_has_subid(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_C2SWing_set_subid(IntPtr obj, int val);
		
		/// <summary>
		/// Writes the value straight to native memory. Reading it back through get_subid alone
		/// cannot tell a set field from an unset one, so use has_subid when that difference
		/// matters.
		/// </summary>
		public static void set_subid(IntPtr obj, int val)
		{
			Proto_C2SWing_set_subid(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_get_subid(IntPtr obj);
		
		public static int get_subid(IntPtr obj)
		{
			return Proto_C2SWing_get_subid(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_advance_request(IntPtr obj);
		
		public static bool has_advance_request(IntPtr obj)
		{
			return Proto_C2SWing_has_advance_request(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_advance_request(IntPtr obj);
		
		/// <summary>
		/// The IntPtr returned here points to a sub-object reached through obj. No wrapper class is
		/// chosen for it and nothing here frees it. Checking has_advance_request first shows
		/// whether the slot is set before the pointer is used.
		/// </summary>
		public static IntPtr get_advance_request(IntPtr obj)
		{
			return Proto_C2SWing_get_advance_request(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_star_request(IntPtr obj);
		
		public static bool has_star_request(IntPtr obj)
		{
			return Proto_C2SWing_has_star_request(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_star_request(IntPtr obj);
		
		public static IntPtr get_star_request(IntPtr obj)
		{
			return Proto_C2SWing_get_star_request(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_advance_info_update(IntPtr obj);
		
		public static bool has_advance_info_update(IntPtr obj)
		{
			return Proto_C2SWing_has_advance_info_update(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_advance_info_update(IntPtr obj);
		
		/// <summary>
		/// A pointer from this getter has a wrapper in this file, AdvanceInfoUpdate, and its static
		/// accessors can be applied to it. The IntPtr type gives no check that the pointer is of
		/// that kind.
		/// </summary>
		public static IntPtr get_advance_info_update(IntPtr obj)
		{
			return Proto_C2SWing_get_advance_info_update(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_star_info_update(IntPtr obj);
		
		public static bool has_star_info_update(IntPtr obj)
		{
			return Proto_C2SWing_has_star_info_update(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_star_info_update(IntPtr obj);
		
		/// <summary>
		/// The companion to get_advance_info_update, for the star slot. StarInfoUpdate's accessors
		/// match this pointer by name, but nothing in the type system enforces the pairing.
		/// </summary>
		public static IntPtr get_star_info_update(IntPtr obj)
		{
			return Proto_C2SWing_get_star_info_update(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_equip_wing(IntPtr obj);
		
		public static bool has_equip_wing(IntPtr obj)
		{
			return Proto_C2SWing_has_equip_wing(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_equip_wing(IntPtr obj);
		
		public static IntPtr get_equip_wing(IntPtr obj)
		{
			return Proto_C2SWing_get_equip_wing(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_C2SWing_has_unequip_wing(IntPtr obj);
		
		public static bool has_unequip_wing(IntPtr obj)
		{
			return Proto_C2SWing_has_unequip_wing(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr Proto_C2SWing_get_unequip_wing(IntPtr obj);
		
		/// <summary>
		/// The last of the six sub-message getters. Like the others, it has no setter, so this slot
		/// is filled only through Parse or CopyFrom on the parent handle.
		/// </summary>
		public static IntPtr get_unequip_wing(IntPtr obj)
		{
			return Proto_C2SWing_get_unequip_wing(obj);
		}
		/// <summary>
		/// Nested wrapper for a message with two optional int fields, advance_level and
		/// advance_lucky. Its handles come from its own Create or from the parent's getter. It
		/// follows the same create/free/parse pattern as C2SWing, with its own set of exports.
		/// </summary>
		public class AdvanceInfoUpdate
		{
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern IntPtr create_Proto_C2SWing_AdvanceInfoUpdate();
			
			public static IntPtr Create()
			{
				return create_Proto_C2SWing_AdvanceInfoUpdate();
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void free_Proto_C2SWing_AdvanceInfoUpdate(IntPtr obj);
			
			/// <summary>
			/// Only handles from AdvanceInfoUpdate.Create should come here. Freeing a pointer from
			/// C2SWing.get_advance_info_update through this call is not backed by anything this
			/// file shows.
			/// </summary>
			public static void Free(IntPtr obj)
			{
				free_Proto_C2SWing_AdvanceInfoUpdate(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void clear_Proto_C2SWing_AdvanceInfoUpdate(IntPtr obj);
			
			public static void Clear(IntPtr obj)
			{
				clear_Proto_C2SWing_AdvanceInfoUpdate(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void copyfrom_Proto_C2SWing_AdvanceInfoUpdate(IntPtr obj, IntPtr from);
			
			public static void CopyFrom(IntPtr obj, IntPtr from)
			{
				copyfrom_Proto_C2SWing_AdvanceInfoUpdate(obj, from);
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_parse_from_buf(IntPtr obj, IntPtr buf, int size);
			
			/// <summary>
			/// Parses into an existing handle, so Create (or a parent getter) must come first. Call
			/// Clear beforehand if fields left over from an earlier parse must not survive.
			/// </summary>
			public static int Parse(IntPtr obj, IntPtr buf, int size)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_parse_from_buf(obj, buf, size);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
			
			public static int Serialize(IntPtr obj, IntPtr buf, int size)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_serialize_to_buf(obj, buf, size);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_has_advance_level(IntPtr obj);
			
			/// <summary>
			/// True only when the native check returns exactly 1, so any other native result reads
			/// as absent.
			/// </summary>
			public static bool has_advance_level(IntPtr obj)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_has_advance_level(obj) == 1;
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void Proto_C2SWing_AdvanceInfoUpdate_set_advance_level(IntPtr obj, int val);
			
			public static void set_advance_level(IntPtr obj, int val)
			{
				Proto_C2SWing_AdvanceInfoUpdate_set_advance_level(obj, val);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_get_advance_level(IntPtr obj);
			
			/// <summary>
			/// Returns a plain int whatever the field state. Pair it with has_advance_level when an
			/// unset level must not be taken for a real value.
			/// </summary>
			public static int get_advance_level(IntPtr obj)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_get_advance_level(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_has_advance_lucky(IntPtr obj);
			
			public static bool has_advance_lucky(IntPtr obj)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_has_advance_lucky(obj) == 1;
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void Proto_C2SWing_AdvanceInfoUpdate_set_advance_lucky(IntPtr obj, int val);
			
			public static void set_advance_lucky(IntPtr obj, int val)
			{
				Proto_C2SWing_AdvanceInfoUpdate_set_advance_lucky(obj, val);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_AdvanceInfoUpdate_get_advance_lucky(IntPtr obj);
			
			/// <summary>
			/// This getter and set_advance_lucky take and return a 32-bit int. A caller holding a
			/// long value must narrow it before set_advance_lucky, which can overflow silently in
			/// an unchecked context.
			/// </summary>
			public static int get_advance_lucky(IntPtr obj)
			{
				return Proto_C2SWing_AdvanceInfoUpdate_get_advance_lucky(obj);
			}
		}
		/// <summary>
		/// Has the same shape as AdvanceInfoUpdate but with star_level and star_lucky. It calls its
		/// own native exports, so handles of the two types must not be mixed even though their
		/// layout here looks alike.
		/// </summary>
		public class StarInfoUpdate
		{
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern IntPtr create_Proto_C2SWing_StarInfoUpdate();
			
			public static IntPtr Create()
			{
				return create_Proto_C2SWing_StarInfoUpdate();
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void free_Proto_C2SWing_StarInfoUpdate(IntPtr obj);
			
			public static void Free(IntPtr obj)
			{
				free_Proto_C2SWing_StarInfoUpdate(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void clear_Proto_C2SWing_StarInfoUpdate(IntPtr obj);
			
			public static void Clear(IntPtr obj)
			{
				clear_Proto_C2SWing_StarInfoUpdate(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void copyfrom_Proto_C2SWing_StarInfoUpdate(IntPtr obj, IntPtr from);
			
			public static void CopyFrom(IntPtr obj, IntPtr from)
			{
				copyfrom_Proto_C2SWing_StarInfoUpdate(obj, from);
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_parse_from_buf(IntPtr obj, IntPtr buf, int size);
			
			/// <summary>
			/// Same contract as the other Parse wrappers: the caller pins or allocates buf, and the
			/// raw int result is returned without being read.
			/// </summary>
			public static int Parse(IntPtr obj, IntPtr buf, int size)
			{
				return Proto_C2SWing_StarInfoUpdate_parse_from_buf(obj, buf, size);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
			
			public static int Serialize(IntPtr obj, IntPtr buf, int size)
			{
				return Proto_C2SWing_StarInfoUpdate_serialize_to_buf(obj, buf, size);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_has_star_level(IntPtr obj);
			
			public static bool has_star_level(IntPtr obj)
			{
				return Proto_C2SWing_StarInfoUpdate_has_star_level(obj) == 1;
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void Proto_C2SWing_StarInfoUpdate_set_star_level(IntPtr obj, int val);
			
			/// <summary>
			/// Forwards val with no range check. Any int, negative ones included, reaches native
			/// code as given.
			/// </summary>
			public static void set_star_level(IntPtr obj, int val)
			{
				Proto_C2SWing_StarInfoUpdate_set_star_level(obj, val);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_get_star_level(IntPtr obj);
			
			public static int get_star_level(IntPtr obj)
			{
				return Proto_C2SWing_StarInfoUpdate_get_star_level(obj);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_has_star_lucky(IntPtr obj);
			
			public static bool has_star_lucky(IntPtr obj)
			{
				return Proto_C2SWing_StarInfoUpdate_has_star_lucky(obj) == 1;
			}
			
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern void Proto_C2SWing_StarInfoUpdate_set_star_lucky(IntPtr obj, int val);
			
			public static void set_star_lucky(IntPtr obj, int val)
			{
				Proto_C2SWing_StarInfoUpdate_set_star_lucky(obj, val);
			}
			[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
			private static extern int Proto_C2SWing_StarInfoUpdate_get_star_lucky(IntPtr obj);
			
			/// <summary>
			/// The final accessor of StarInfoUpdate. As with every getter here, a stale or freed
			/// handle is not detected on the C# side.
			/// </summary>
			public static int get_star_lucky(IntPtr obj)
			{
				return Proto_C2SWing_StarInfoUpdate_get_star_lucky(obj);
			}
		}
	}

	/// <summary>
	/// Wrapper for a message with three optional int counts, campa, campb and campc. Each count is
	/// handled on its own, and nothing here keeps any relation between them.
	/// </summary>
	public class CampActive
	{
	
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr create_Proto_CampActive();
		
		public static IntPtr Create()
		{
			return create_Proto_CampActive();
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void free_Proto_CampActive(IntPtr obj);
		
		public static void Free(IntPtr obj)
		{
			free_Proto_CampActive(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void clear_Proto_CampActive(IntPtr obj);
		
		public static void Clear(IntPtr obj)
		{
			clear_Proto_CampActive(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void copyfrom_Proto_CampActive(IntPtr obj, IntPtr from);
		
		public static void CopyFrom(IntPtr obj, IntPtr from)
		{
			copyfrom_Proto_CampActive(obj, from);
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_parse_from_buf(IntPtr obj, IntPtr buf, int size);
		
		/// <summary>
		/// Parses into an existing CampActive handle from Create. The buffer must stay pinned or
		/// allocated until the call returns.
		/// </summary>
		public static int Parse(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_CampActive_parse_from_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
		
		public static int Serialize(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_CampActive_serialize_to_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_has_campa_count(IntPtr obj);
		
		/// <summary>
		/// Uses the same exact-1 test as the other has_ wrappers: 1 means present, and any other
		/// native value means absent.
		/// </summary>
		public static bool has_campa_count(IntPtr obj)
		{
			return Proto_CampActive_has_campa_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampActive_set_campa_count(IntPtr obj, int val);
		
		public static void set_campa_count(IntPtr obj, int val)
		{
			Proto_CampActive_set_campa_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_get_campa_count(IntPtr obj);
		
		public static int get_campa_count(IntPtr obj)
		{
			// The get_ accessors give an int even when has_ reports the field absent, so check
			// presence first if zero and unset must be told apart.
			return Proto_CampActive_get_campa_count(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_has_campb_count(IntPtr obj);
		
		public static bool has_campb_count(IntPtr obj)
		{
			return Proto_CampActive_has_campb_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampActive_set_campb_count(IntPtr obj, int val);
		
		public static void set_campb_count(IntPtr obj, int val)
		{
			Proto_CampActive_set_campb_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_get_campb_count(IntPtr obj);
		
		public static int get_campb_count(IntPtr obj)
		{
			return Proto_CampActive_get_campb_count(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_has_campc_count(IntPtr obj);
		
		public static bool has_campc_count(IntPtr obj)
		{
			return Proto_CampActive_has_campc_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampActive_set_campc_count(IntPtr obj, int val);
		
		public static void set_campc_count(IntPtr obj, int val)
		{
			Proto_CampActive_set_campc_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampActive_get_campc_count(IntPtr obj);
		
		public static int get_campc_count(IntPtr obj)
		{
			return Proto_CampActive_get_campc_count(obj);
		}
	}

	/// <summary>
	/// Wrapper for three per-camp counts plus all_count. The setters write each value on its own,
	/// so nothing here makes all_count equal the sum of the others; for example, setting 3, 4 and 5
	/// leaves all_count as whatever was last set.
	/// </summary>
	public class CampLimitData
	{
	
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr create_Proto_CampLimitData();
		
		public static IntPtr Create()
		{
			return create_Proto_CampLimitData();
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void free_Proto_CampLimitData(IntPtr obj);
		
		public static void Free(IntPtr obj)
		{
			free_Proto_CampLimitData(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void clear_Proto_CampLimitData(IntPtr obj);
		
		public static void Clear(IntPtr obj)
		{
			clear_Proto_CampLimitData(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void copyfrom_Proto_CampLimitData(IntPtr obj, IntPtr from);
		
		public static void CopyFrom(IntPtr obj, IntPtr from)
		{
			copyfrom_Proto_CampLimitData(obj, from);
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_parse_from_buf(IntPtr obj, IntPtr buf, int size);
		
		/// <summary>
		/// Parse mirrors the other classes: native handle first, then a caller-owned buffer and its
		/// byte count, with the native int result passed straight back.
		/// </summary>
		public static int Parse(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_CampLimitData_parse_from_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
		
		public static int Serialize(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_CampLimitData_serialize_to_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_has_camp_a_count(IntPtr obj);
		
		public static bool has_camp_a_count(IntPtr obj)
		{
			return Proto_CampLimitData_has_camp_a_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampLimitData_set_camp_a_count(IntPtr obj, int val);
		
		public static void set_camp_a_count(IntPtr obj, int val)
		{
			Proto_CampLimitData_set_camp_a_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_get_camp_a_count(IntPtr obj);
		
		public static int get_camp_a_count(IntPtr obj)
		{
			// Reads camp_a_count directly. It lives in its own class with its own exports, so a
			// CampActive handle must not be passed here even though the counts look parallel.
			return Proto_CampLimitData_get_camp_a_count(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_has_camp_b_count(IntPtr obj);
		
		public static bool has_camp_b_count(IntPtr obj)
		{
			return Proto_CampLimitData_has_camp_b_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampLimitData_set_camp_b_count(IntPtr obj, int val);
		
		public static void set_camp_b_count(IntPtr obj, int val)
		{
			Proto_CampLimitData_set_camp_b_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_get_camp_b_count(IntPtr obj);
		
		public static int get_camp_b_count(IntPtr obj)
		{
			return Proto_CampLimitData_get_camp_b_count(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_has_camp_c_count(IntPtr obj);
		
		public static bool has_camp_c_count(IntPtr obj)
		{
			return Proto_CampLimitData_has_camp_c_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampLimitData_set_camp_c_count(IntPtr obj, int val);
		
		public static void set_camp_c_count(IntPtr obj, int val)
		{
			Proto_CampLimitData_set_camp_c_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_get_camp_c_count(IntPtr obj);
		
		public static int get_camp_c_count(IntPtr obj)
		{
			return Proto_CampLimitData_get_camp_c_count(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_has_all_count(IntPtr obj);
		
		public static bool has_all_count(IntPtr obj)
		{
			// Presence of all_count is tracked on its own, so it can be absent while the three
			// camp counts are present, or the other way round.
			return Proto_CampLimitData_has_all_count(obj) == 1;
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampLimitData_set_all_count(IntPtr obj, int val);
		
		public static void set_all_count(IntPtr obj, int val)
		{
			Proto_CampLimitData_set_all_count(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampLimitData_get_all_count(IntPtr obj);
		
		public static int get_all_count(IntPtr obj)
		{
			// The last getter of CampLimitData returns the native int unchanged, with no clamping
			// or default applied in C#.
			return Proto_CampLimitData_get_all_count(obj);
		}
	}

	/// <summary>
	/// Wrapper for a message holding two repeated int lists, player_sn and camp. It offers only
	/// size, append and indexed read for them: no set-by-index, remove or clear per list. To empty
	/// a list, Clear the whole message.
	/// </summary>
	public class CampSwitchRequest
	{
	
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr create_Proto_CampSwitchRequest();
		
		public static IntPtr Create()
		{
			return create_Proto_CampSwitchRequest();
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void free_Proto_CampSwitchRequest(IntPtr obj);
		
		public static void Free(IntPtr obj)
		{
			free_Proto_CampSwitchRequest(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void clear_Proto_CampSwitchRequest(IntPtr obj);
		
		public static void Clear(IntPtr obj)
		{
			clear_Proto_CampSwitchRequest(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void copyfrom_Proto_CampSwitchRequest(IntPtr obj, IntPtr from);
		
		public static void CopyFrom(IntPtr obj, IntPtr from)
		{
			copyfrom_Proto_CampSwitchRequest(obj, from);
		}
		
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_parse_from_buf(IntPtr obj, IntPtr buf, int size);
		
		public static int Parse(IntPtr obj, IntPtr buf, int size)
		{
			// Parsing into a handle that already has list entries may mix old and new entries,
			// depending on the native parser. Calling Clear first gives a known empty start.
			return Proto_CampSwitchRequest_parse_from_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_serialize_to_buf(IntPtr obj, IntPtr buf, int size);
		
		public static int Serialize(IntPtr obj, IntPtr buf, int size)
		{
			return Proto_CampSwitchRequest_serialize_to_buf(obj, buf, size);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_size_player_sn(IntPtr obj);
		
		public static int player_sn_size(IntPtr obj)
		{
			// Returns the current entry count from native code, which is the upper bound for
			// get_player_sn's index. Valid indexes run from 0 to this count minus 1.
			return Proto_CampSwitchRequest_size_player_sn(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampSwitchRequest_add_player_sn(IntPtr obj, int val);
		
		public static void add_player_sn(IntPtr obj, int val)
		{
			// Appends one value to the end of the list. Values are not checked for duplicates
			// here, so adding the same number twice gives two entries.
			Proto_CampSwitchRequest_add_player_sn(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_get_player_sn(IntPtr obj, int index);
		
		public static int get_player_sn(IntPtr obj, int index)
		{
			// index is passed to native code without a bounds check in C#. Keep it within 0 to
			// player_sn_size minus 1, because an out-of-range index is not caught on this side.
			return Proto_CampSwitchRequest_get_player_sn(obj, index);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_size_camp(IntPtr obj);
		
		public static int camp_size(IntPtr obj)
		{
			// The camp list has its own count, kept apart from player_sn_size. The two lists can
			// differ in length, and no wrapper here enforces that they match entry for entry.
			return Proto_CampSwitchRequest_size_camp(obj);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern void Proto_CampSwitchRequest_add_camp(IntPtr obj, int val);
		
		public static void add_camp(IntPtr obj, int val)
		{
			// Appends to the camp list alone. A caller that treats the lists as pairs must call
			// add_player_sn and add_camp together to keep matching indexes in step.
			Proto_CampSwitchRequest_add_camp(obj, val);
		}
		[DllImport ("libproto", CallingConvention=CallingConvention.Cdecl)]
		private static extern int Proto_CampSwitchRequest_get_camp(IntPtr obj, int index);
		
		public static int get_camp(IntPtr obj, int index)
		{
			// The same indexed read as get_player_sn, for the camp list. Use an index from 0 up to
			// camp_size minus 1; no check is made here before the native call.
			return Proto_CampSwitchRequest_get_camp(obj, index);
		}
	}
}
