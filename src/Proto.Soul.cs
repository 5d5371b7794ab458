using System;
using System.Runtime.InteropServices;

// The companion records (native/libproto/proto/Soul.proto): the player's companions and soul deploy
// slots that MainPlayer and QueryPlayer read, and the requests the companion screens send. Handles
// from a get_/add_ belong to their parent.
public partial class Proto
{
	/// <summary>
	/// 战魂的属性: the companion's stats as the server works them out.
	/// </summary>
	public class SoulProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_max_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_max_hp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_normal_atk", CallingConvention = CallingConvention.Cdecl)] public static extern int get_normal_atk(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_normal_def", CallingConvention = CallingConvention.Cdecl)] public static extern int get_normal_def(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_hit_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_hit_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_dodge_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_dodge_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_crit_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_crit_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_critavoid_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_critavoid_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulProperty_get_turn_time", CallingConvention = CallingConvention.Cdecl)] public static extern int get_turn_time(IntPtr obj);
	}
	/// <summary>
	/// 一个战魂: its slot, SoulReference id, level, step, practice level, fight value, stats and worn gear (item ids).
	/// </summary>
	public class SoulData
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_ref_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_ref_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_step", CallingConvention = CallingConvention.Cdecl)] public static extern int get_step(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_practice_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_practice_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_property", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_property(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_size_equip", CallingConvention = CallingConvention.Cdecl)] public static extern int equip_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulData_get_equip", CallingConvention = CallingConvention.Cdecl)] public static extern int get_equip(IntPtr obj, int index);
	}
	/// <summary>
	/// 战魂阵位: a slot's position, level and spirit (SoulDeploy.ReadFromProto).
	/// </summary>
	public class Deploy
	{
		[DllImport("libproto", EntryPoint = "Proto_Deploy_get_pos", CallingConvention = CallingConvention.Cdecl)] public static extern int get_pos(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Deploy_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Deploy_get_spirit", CallingConvention = CallingConvention.Cdecl)] public static extern int get_spirit(IntPtr obj);
	}
	/// <summary>
	/// 战魂: all the companions, the slot of the main one (-1: none) and the deploy slots.
	/// </summary>
	public class SoulArray
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_size_soul", CallingConvention = CallingConvention.Cdecl)] public static extern int soul_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_get_soul", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_soul(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_get_main_soul", CallingConvention = CallingConvention.Cdecl)] public static extern int get_main_soul(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_size_deploy", CallingConvention = CallingConvention.Cdecl)] public static extern int deploy_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SoulArray_get_deploy", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_deploy(IntPtr obj, int index);
	}
	/// <summary>
	/// 出战/收回: sent empty; the server answers whether the main companion is in battle and the seconds until it may be called again.
	/// </summary>
	public class TurnSoul
	{
		[DllImport("libproto", EntryPoint = "Proto_TurnSoul_get_in_soul", CallingConvention = CallingConvention.Cdecl)] public static extern bool get_in_soul(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_TurnSoul_get_cd", CallingConvention = CallingConvention.Cdecl)] public static extern int get_cd(IntPtr obj);
	}
	/// <summary>
	/// 进化: the companion in slot index evolves into the form ref_id.
	/// </summary>
	public class EvolutionSoul
	{
		[DllImport("libproto", EntryPoint = "Proto_EvolutionSoul_set_ref_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_ref_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EvolutionSoul_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}
	/// <summary>
	/// 战魂穿装备 (index: the bag index) or, with put_off, takes gear off (index: the gear index).
	/// </summary>
	public class SoulEquip
	{
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_set_soul_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_soul_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_SoulEquip_set_put_off", CallingConvention = CallingConvention.Cdecl)] public static extern void set_put_off(IntPtr obj, bool val);
	}
}
