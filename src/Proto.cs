/*
 * Exposes a native library named libproto to C# as static methods grouped into nested classes, one
 * per message type. Every method takes the object as an opaque IntPtr handle that Create returns,
 * and passes it to a Cdecl entry point whose name combines the type name with the operation.
 * Single fields follow a has/set/get pattern, repeated fields a size/add/get-by-index pattern, and
 * whole objects move to and from raw bytes through Parse and Serialize on buffers the caller
 * supplies. Nothing on the managed side records or tracks a handle, so pairing each Create with a
 * Free and never using a handle after Free is left to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	/// <summary>
	/// Carries eight single fields, seven of them int and one string, each with its own presence
	/// test; the has_ wrappers and the player_name getter are the only members here with managed
	/// bodies, and everything else is a direct extern call.
	/// </summary>
	public class BeheadedCaptureFlagInfo {
		/// <summary>
		/// The returned handle is the obj argument for every other method in this class; it is an
		/// unmanaged pointer the garbage collector does not track, so nothing in managed code
		/// releases it on its own.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_BeheadedCaptureFlagInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		/// <summary>
		/// The IntPtr is passed by value, so this call cannot clear the caller's copy; any variable
		/// still holding it keeps the old address and must not be passed to these methods again.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_BeheadedCaptureFlagInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_BeheadedCaptureFlagInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_BeheadedCaptureFlagInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// buf must point to at least size bytes of unmanaged memory, such as a block from
		/// Marshal.AllocHGlobal or a pinned array, because the parameter is IntPtr and a byte[]
		/// cannot be passed directly; the int result comes back unconverted, so its meaning is set
		/// by the native side.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// size tells the native side how many bytes buf can hold; as with Parse, the caller
		/// allocates the buffer and keeps ownership of it after the call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_player_sn(IntPtr obj);
		/// <summary>
		/// Only a native result of exactly 1 counts as present; 0, -1, 2 or any other value all
		/// give false.
		/// </summary>
		public static bool has_player_sn(IntPtr obj) {
			return _has_player_sn(obj) == 1;
		}
		/// <summary>
		/// The int crosses as a plain 32-bit value, and no range or sign check happens in managed
		/// code before the native call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_player_sn(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_player_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_player_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_player_name(IntPtr obj);
		/// <summary>
		/// Same exact-1 test as has_player_sn; the presence of the name is reported separately from
		/// its text, so an empty name and an absent one can be told apart only through this call.
		/// </summary>
		public static bool has_player_name(IntPtr obj) {
			return _has_player_name(obj) == 1;
		}
		/// <summary>
		/// The string is marshalled as a null-terminated UTF-16 buffer that lives only for the
		/// duration of the call, and a null string is passed as a null pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_player_name", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		/// <summary>
		/// Besides the pointer, the native side writes the text's length in bytes into len; the
		/// managed wrapper reads exactly that many bytes and never looks for a terminator.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_player_name(IntPtr obj, ref int len);
		/// <summary>
		/// Decodes the bytes as UTF-8, so len counts bytes rather than characters: for example the
		/// word "héllo" arrives with len 6, because é takes two bytes, and comes back as a
		/// 5-character string.
		/// </summary>
		public static string get_player_name(IntPtr obj) {
			// Starting at 0 means that if the native call leaves len untouched, the result is an
			// empty string rather than a read of unknown length.
			int len = 0;
			IntPtr ptr = _get_player_name(obj, ref len);
			// A negative len makes this allocation throw OverflowException before any memory is
			// read.
			byte[] bytes = new byte[len];
			// Copying into a managed array means the returned string no longer depends on the
			// native memory; with len 0 nothing is read from ptr at all.
			Marshal.Copy(ptr, bytes, 0, len);
			// Invalid UTF-8 sequences become the replacement character U+FFFD instead of throwing,
			// because the default UTF8 encoding uses a replacement fallback.
			return Encoding.UTF8.GetString(bytes);
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_occupation", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_occupation(IntPtr obj);
		/// <summary>
		/// Same exact-1 test as has_player_sn.
		/// </summary>
		public static bool has_occupation(IntPtr obj) {
			return _has_occupation(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_occupation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_occupation(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_occupation", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_occupation(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_rank", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_rank(IntPtr obj);
		public static bool has_rank(IntPtr obj) {
			return _has_rank(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_rank", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_rank(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_rank", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_rank(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_score", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_score(IntPtr obj);
		/// <summary>
		/// As with every has_ wrapper here, a value other than 1 from native reads as absent rather
		/// than raising an error.
		/// </summary>
		public static bool has_score(IntPtr obj) {
			return _has_score(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_score", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_score(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_score", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_score(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_flag", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_flag(IntPtr obj);
		public static bool has_flag(IntPtr obj) {
			return _has_flag(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_flag", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_flag(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_flag", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_flag(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		/// <summary>
		/// Same exact-1 test; level here is a field of this class only and is read and written
		/// through its own native entry points, separate from Buff's level.
		/// </summary>
		public static bool has_level(IntPtr obj) {
			return _has_level(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_has_fightvalue", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_fightvalue(IntPtr obj);
		/// <summary>
		/// Same exact-1 test as the other presence checks in this class.
		/// </summary>
		public static bool has_fightvalue(IntPtr obj) {
			return _has_fightvalue(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_set_fightvalue", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_fightvalue(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BeheadedCaptureFlagInfo_get_fightvalue", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_fightvalue(IntPtr obj);
	}

	/// <summary>
	/// Wraps a single repeated int field with no presence test, because a repeated field is read by
	/// its size and an index rather than by being present or absent.
	/// </summary>
	public class BlessTempleData {
		[DllImport("libproto", EntryPoint = "create_Proto_BlessTempleData", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_BlessTempleData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_BlessTempleData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_BlessTempleData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_BlessTempleData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_BlessTempleData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// The managed name reverses the native one, size_count, so a search for the native symbol
		/// will not find this method by its C# name.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BlessTempleData_size_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int count_size(IntPtr obj);
		/// <summary>
		/// Takes the value to append directly, so unlike BuffArray.add_buff no pointer comes back
		/// to the caller.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BlessTempleData_add_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_count(IntPtr obj, int val);
		/// <summary>
		/// index goes to native unchanged; no bounds check against count_size happens in managed
		/// code.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BlessTempleData_get_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_count(IntPtr obj, int index);
	}

	/// <summary>
	/// Wraps one bool-valued field; since the native API passes ints, both directions convert in
	/// managed code.
	/// </summary>
	public class Boolean {
		[DllImport("libproto", EntryPoint = "create_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Boolean", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_Boolean_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Boolean_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Boolean_has_value", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_value(IntPtr obj);
		/// <summary>
		/// Same exact-1 test as the has_ wrappers of the other classes.
		/// </summary>
		public static bool has_value(IntPtr obj) {
			return _has_value(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_Boolean_set_value", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _set_value(IntPtr obj, int val);
		/// <summary>
		/// true is sent as 1 and false as 0, which matches get_value's test, so a round trip
		/// returns the same bool.
		/// </summary>
		public static void set_value(IntPtr obj, bool val) {
			_set_value(obj, val ? 1 : 0);
		}
		[DllImport("libproto", EntryPoint = "Proto_Boolean_get_value", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _get_value(IntPtr obj);
		/// <summary>
		/// Any native value other than 1 reads back as false, so a nonzero value such as 2 stored
		/// by native code appears as false here.
		/// </summary>
		public static bool get_value(IntPtr obj) {
			return _get_value(obj) == 1;
		}
	}

	/// <summary>
	/// Carries two single int fields, each with a presence test, a plain setter and a plain getter.
	/// </summary>
	public class BorderBoss {
		[DllImport("libproto", EntryPoint = "create_Proto_BorderBoss", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_BorderBoss", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_BorderBoss", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_BorderBoss", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_has_boss_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_boss_index(IntPtr obj);
		public static bool has_boss_index(IntPtr obj) {
			return _has_boss_index(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_set_boss_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_boss_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_get_boss_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_boss_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_has_count", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_count(IntPtr obj);
		/// <summary>
		/// Unlike BlessTempleData's repeated count, this count is a single int with a presence test
		/// and a setter that replaces the value.
		/// </summary>
		public static bool has_count(IntPtr obj) {
			return _has_count(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_set_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_count(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BorderBoss_get_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_count(IntPtr obj);
	}

	/// <summary>
	/// Carries five single int fields, each exposed through the same has/set/get pattern used by
	/// BeheadedCaptureFlagInfo, with no string field and so no managed decoding.
	/// </summary>
	public class Buff {
		[DllImport("libproto", EntryPoint = "create_Proto_Buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_Buff_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Buff_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Buff_has_refid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_refid(IntPtr obj);
		/// <summary>
		/// Same exact-1 test as the other has_ wrappers.
		/// </summary>
		public static bool has_refid(IntPtr obj) {
			return _has_refid(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_Buff_set_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_refid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Buff_get_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_refid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Buff_has_tick", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_tick(IntPtr obj);
		public static bool has_tick(IntPtr obj) {
			return _has_tick(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_Buff_set_tick", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_tick(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Buff_get_tick", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_tick(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Buff_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		public static bool has_level(IntPtr obj) {
			return _has_level(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_Buff_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Buff_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Buff_has_castersn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_castersn(IntPtr obj);
		/// <summary>
		/// Same exact-1 test; castersn, like every field here, is read and written as a plain int
		/// with no managed conversion.
		/// </summary>
		public static bool has_castersn(IntPtr obj) {
			return _has_castersn(obj) == 1;
		}
		[DllImport("libproto", EntryPoint = "Proto_Buff_set_castersn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_castersn(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Buff_get_castersn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_castersn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Buff_has_stack", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_stack(IntPtr obj);
		public static bool has_stack(IntPtr obj) {
			return _has_stack(obj) == 1;
		}
		/// <summary>
		/// No limit is applied to the stack value in managed code; whatever int is passed reaches
		/// the native setter unchanged.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Buff_set_stack", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_stack(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Buff_get_stack", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_stack(IntPtr obj);
	}

	/// <summary>
	/// Holds a repeated field of sub-objects; unlike the ints in BlessTempleData, its elements are
	/// reached only through IntPtr values the native side returns.
	/// </summary>
	public class BuffArray {
		[DllImport("libproto", EntryPoint = "create_Proto_BuffArray", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_BuffArray", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_BuffArray", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_BuffArray", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_BuffArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_BuffArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Reports the current number of elements; together with get_buff it is the only way shown
		/// here to walk the repeated field.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BuffArray_size_buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern int buff_size(IntPtr obj);
		/// <summary>
		/// Takes no value and returns an IntPtr, the only add method in this code that does; the
		/// caller keeps that pointer to reach the new element.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BuffArray_add_buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr add_buff(IntPtr obj);
		/// <summary>
		/// index goes to native unchanged, with no managed bounds check against buff_size, and the
		/// result is a raw pointer with no managed wrapper around it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_BuffArray_get_buff", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_buff(IntPtr obj, int index);
	}
}
