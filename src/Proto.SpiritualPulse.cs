/*
 * Declares the native getters for the SpiritualPulse record and its nested medicine records, and
 * the setters for the two requests the client sends. Reading starts from a SpiritualPulse handle.
 * The has_ checks say which parts are set, get_add_property yields a handle for the
 * PreciousMedicinesAddProeryty getters, and get_special yields one handle per index for the
 * PreciousMedicinesEated getters. A request is built by setting an Op and an index on a
 * C2SSpiritualPulse handle, or a type on a C2SExtData handle.
 */
using System;
using System.Runtime.InteropServices;

// The spiritual pulse records (native/libproto/proto/SpiritualPulse.proto): what MainPlayer reads
// of the server's SpiritualPulse and what the pulse screen's packets write.
public partial class Proto
{
	/// <summary>
	/// 丹药加成: the stats the medicines taken add.
	/// </summary>
	public class PreciousMedicinesAddProeryty
	{
		/// <summary>
		/// All thirteen stats are plain ints read from the handle that
		/// SpiritualPulse.get_add_property returns; no stat has a has_ check of its own.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_max_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_max_hp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_atk(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_def(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_hit", CallingConvention = CallingConvention.Cdecl)] public static extern int get_hit(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_dodge", CallingConvention = CallingConvention.Cdecl)] public static extern int get_dodge(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_crit", CallingConvention = CallingConvention.Cdecl)] public static extern int get_crit(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_crit_avoid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_crit_avoid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_wind_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_wind_atk(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_thunder_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_thunder_atk(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_fire_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fire_atk(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_wind_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_wind_def(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_thunder_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_thunder_def(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesAddProeryty_get_fire_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fire_def(IntPtr obj);
	}

	/// <summary>
	/// 服用的特殊丹药: need_info is the item id.
	/// </summary>
	public class PreciousMedicinesEated
	{
		/// <summary>
		/// need_info and count are ints read from an element handle that SpiritualPulse.get_special
		/// returns.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesEated_get_need_info", CallingConvention = CallingConvention.Cdecl)] public static extern int get_need_info(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_PreciousMedicinesEated_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
	}

	/// <summary>
	/// 灵脉: a part is there when its has_ says so (layer and level together; the medicines with
	/// add_property).
	/// </summary>
	public class SpiritualPulse
	{
		/// <summary>
		/// Each private has_ import returns an int. The public wrapper beside it is true only for
		/// exactly 1, so any other nonzero value reads as absent.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_has_level", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_level(IntPtr obj);
		public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_has_washing_id", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_washing_id(IntPtr obj);
		public static bool has_washing_id(IntPtr obj) { return _has_washing_id(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_has_add_property", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_add_property(IntPtr obj);
		public static bool has_add_property(IntPtr obj) { return _has_add_property(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_layer", CallingConvention = CallingConvention.Cdecl)] public static extern int get_layer(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_washing_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_washing_id(IntPtr obj);
		/// <summary>
		/// Returns a handle, not values; pass it to the PreciousMedicinesAddProeryty getters once
		/// has_add_property is true.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_add_property", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_add_property(IntPtr obj);
		/// <summary>
		/// normal_count is a repeated int field: get_normal_count returns the int at an index below
		/// size_normal_count directly.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_size_normal_count", CallingConvention = CallingConvention.Cdecl)] public static extern int size_normal_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_normal_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_normal_count(IntPtr obj, int index);
		/// <summary>
		/// special is a repeated record field: get_special returns one handle per index below
		/// size_special, read with the PreciousMedicinesEated getters.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_size_special", CallingConvention = CallingConvention.Cdecl)] public static extern int size_special(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SpiritualPulse_get_special", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_special(IntPtr obj, int index);
	}

	/// <summary>
	/// 灵脉请求: op says what the screen asks; index is the recipe or the bag index where op takes one.
	/// </summary>
	public class C2SSpiritualPulse
	{
		/// <summary>
		/// Numbering starts at 1, so default(Op), which is 0, matches no member.
		/// </summary>
		public enum Op { LEVEL_UP = 1, QUICK_LEVEL_UP = 2, WASHING = 3, PRECIOUS = 4, QUICK_PRECIOUS = 5, EAT = 6, QUICK_EAT = 7, GUIYUAN = 8, HUILU = 9 }
		/// <summary>
		/// Op is marshaled as its underlying int, so the number written is the member's value; for
		/// example, EAT sends 6.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSpiritualPulse_set_op", CallingConvention = CallingConvention.Cdecl)] public static extern void set_op(IntPtr obj, Op val);
		/// <summary>
		/// index is a plain int written separately from op; both are set on the same
		/// C2SSpiritualPulse handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSpiritualPulse_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}

	/// <summary>
	/// 扩展数据请求: the type of the player's extension data asked for.
	/// </summary>
	public class C2SExtData
	{
		/// <summary>
		/// type is a plain int with no enum here, so the caller supplies the number.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SExtData_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, int val);
	}
}
