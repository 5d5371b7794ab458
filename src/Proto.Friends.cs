using System;
using System.Runtime.InteropServices;

// The friends and shops records (native/libproto/proto/Friends.proto): relations, finding and
// querying a player, the horn and the mystery shop. Handles from a get_/add_ belong to their parent.
public partial class Proto
{
	/// <summary>
	/// A player of a relation list, or the one found by name (relation: 1 friend, 128 blocked).
	/// </summary>
	public class RelationMem
	{
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
		public static string get_name(IntPtr obj) { int len = 0; IntPtr p = _get_name(obj, ref len); byte[] b = new byte[len]; Marshal.Copy(p, b, 0, len); return System.Text.Encoding.UTF8.GetString(b); }
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_online", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_online(IntPtr obj);
		public static bool get_online(IntPtr obj) { return _get_online(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_fight_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_fight_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationMem_get_relation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_relation(IntPtr obj);
	}
	/// <summary>
	/// The whole relation list.
	/// </summary>
	public class RelationList
	{
		[DllImport("libproto", EntryPoint = "Proto_RelationList_size_mem", CallingConvention = CallingConvention.Cdecl)] public static extern int mem_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_RelationList_get_mem", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_mem(IntPtr obj, int index);
	}
	/// <summary>
	/// Add a relation (1 friend, 128 blocked).
	/// </summary>
	public class AddRelation
	{
		[DllImport("libproto", EntryPoint = "Proto_AddRelation_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_AddRelation_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
		[DllImport("libproto", EntryPoint = "Proto_AddRelation_set_relation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_relation(IntPtr obj, int val);
	}
	/// <summary>
	/// Remove a relation.
	/// </summary>
	public class RemoveRelation
	{
		[DllImport("libproto", EntryPoint = "Proto_RemoveRelation_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_RemoveRelation_set_relation", CallingConvention = CallingConvention.Cdecl)] public static extern void set_relation(IntPtr obj, int val);
	}
	/// <summary>
	/// Find a player by name.
	/// </summary>
	public class FindPlayer
	{
		[DllImport("libproto", EntryPoint = "Proto_FindPlayer_set_name", CallingConvention = CallingConvention.Cdecl)] public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
	}
	/// <summary>
	/// Whether a player of that name was found, and who.
	/// </summary>
	public class FindPlayerResult
	{
		[DllImport("libproto", EntryPoint = "Proto_FindPlayerResult_get_found", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_found(IntPtr obj);
		public static bool get_found(IntPtr obj) { return _get_found(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_FindPlayerResult_get_mem", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_mem(IntPtr obj);
	}
	/// <summary>
	/// Ask for a player's details.
	/// </summary>
	public class QueryPlayerInfo
	{
		[DllImport("libproto", EntryPoint = "Proto_QueryPlayerInfo_set_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_sn(IntPtr obj, int val);
	}
	/// <summary>
	/// The server's answer: that player's companions (a SoulArray).
	/// </summary>
	public class QueryPlayerInfoResult
	{
		[DllImport("libproto", EntryPoint = "Proto_QueryPlayerInfoResult_get_souls", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_souls(IntPtr obj);
	}
	/// <summary>
	/// A horn broadcast.
	/// </summary>
	public class TrumpetChat
	{
		[DllImport("libproto", EntryPoint = "Proto_TrumpetChat_set_text", CallingConvention = CallingConvention.Cdecl)] public static extern void set_text(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string val);
	}
	/// <summary>
	/// Goods of a shop and how many the player may still buy.
	/// </summary>
	public class StoreCount
	{
		[DllImport("libproto", EntryPoint = "Proto_StoreCount_get_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_store_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_StoreCount_get_current_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_current_count(IntPtr obj);
	}
	/// <summary>
	/// The mystery shop opened (goods, seconds until it closes and until the next) or closed.
	/// </summary>
	public class MysteryShop
	{
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_get_open", CallingConvention = CallingConvention.Cdecl)] private static extern int _get_open(IntPtr obj);
		public static bool get_open(IntPtr obj) { return _get_open(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_size_goods", CallingConvention = CallingConvention.Cdecl)] public static extern int goods_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_get_goods", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_goods(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_get_close_left", CallingConvention = CallingConvention.Cdecl)] public static extern uint get_close_left(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_MysteryShop_get_next_open_left", CallingConvention = CallingConvention.Cdecl)] public static extern uint get_next_open_left(IntPtr obj);
	}
	/// <summary>
	/// A purchase went through: the goods and what is left to buy.
	/// </summary>
	public class LootStore
	{
		[DllImport("libproto", EntryPoint = "Proto_LootStore_get_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_store_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_LootStore_get_current_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_current_count(IntPtr obj);
	}
}
