using System;
using System.Runtime.InteropServices;

// The equipment records (native/libproto/proto/Equip.proto): the items the player holds and the
// forge's requests and results. Handles from a get_/add_ belong to their parent.
public partial class Proto
{
	/// <summary>
	/// One item (ClientItem): random_attribute holds (type << 24) | value for each rolled property.
	/// </summary>
	public class ItemInfo
	{
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern long get_sn(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_refid", CallingConvention = CallingConvention.Cdecl)] public static extern int get_refid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_quality", CallingConvention = CallingConvention.Cdecl)] public static extern int get_quality(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_stars", CallingConvention = CallingConvention.Cdecl)] public static extern int get_stars(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_size_random_attribute", CallingConvention = CallingConvention.Cdecl)] public static extern int random_attribute_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_random_attribute", CallingConvention = CallingConvention.Cdecl)] public static extern int get_random_attribute(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_flag", CallingConvention = CallingConvention.Cdecl)] public static extern int get_flag(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemInfo_get_lucky", CallingConvention = CallingConvention.Cdecl)] public static extern int get_lucky(IntPtr obj);
	}
	/// <summary>
	/// The item in one slot of a bag (BagType); a slot without an item is empty.
	/// </summary>
	public class ItemSlot
	{
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_has_item", CallingConvention = CallingConvention.Cdecl)] private static extern int _has_item(IntPtr obj);
		public static bool has_item(IntPtr obj) { return _has_item(obj) == 1; }
		[DllImport("libproto", EntryPoint = "Proto_ItemSlot_get_item", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_item(IntPtr obj);
	}
	/// <summary>
	/// The bag (size slots) and the worn gear at login: the filled slots.
	/// </summary>
	public class BagInfo
	{
		[DllImport("libproto", EntryPoint = "Proto_BagInfo_get_size", CallingConvention = CallingConvention.Cdecl)] public static extern int get_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BagInfo_size_slot", CallingConvention = CallingConvention.Cdecl)] public static extern int slot_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BagInfo_get_slot", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_slot(IntPtr obj, int index);
	}
	/// <summary>
	/// A property of the player changed (type: enumProperty / ClientBaseProperty).
	/// </summary>
	public class BaseProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_BaseProperty_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_BaseProperty_get_value", CallingConvention = CallingConvention.Cdecl)] public static extern long get_value(IntPtr obj);
	}
	/// <summary>
	/// The result of an item operation: an ErrorCodes code.
	/// </summary>
	public class ItemEffect
	{
		[DllImport("libproto", EntryPoint = "Proto_ItemEffect_get_code", CallingConvention = CallingConvention.Cdecl)] public static extern int get_code(IntPtr obj);
	}
	/// <summary>
	/// Enhance the equipment in slot index of bag bag_type, spending the bag slots item_index.
	/// </summary>
	public class EquipEnchance
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipEnchance_add_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern void add_item_index(IntPtr obj, int val);
	}
	/// <summary>
	/// Reroll the random properties of the equipment in slot index of bag bag_type, spending the bag slots cost_index.
	/// </summary>
	public class EquipRandomProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomProperty_add_cost_index", CallingConvention = CallingConvention.Cdecl)] public static extern void add_cost_index(IntPtr obj, int val);
	}
	/// <summary>
	/// Keep the last reroll of the equipment in slot index of bag bag_type.
	/// </summary>
	public class ConfirmEquipRandomProperty
	{
		[DllImport("libproto", EntryPoint = "Proto_ConfirmEquipRandomProperty_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_ConfirmEquipRandomProperty_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
	}
	/// <summary>
	/// Raise the quality of the equipment in slot index of bag bag_type, spending the bag slots item_index.
	/// </summary>
	public class EquipQualityLevelUp
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_set_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_bag_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EquipQualityLevelUp_add_item_index", CallingConvention = CallingConvention.Cdecl)] public static extern void add_item_index(IntPtr obj, int val);
	}
	/// <summary>
	/// The new roll of the equipment in slot index of bag bag_type, not yet kept.
	/// </summary>
	public class EquipRandomResult
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_size_value", CallingConvention = CallingConvention.Cdecl)] public static extern int value_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipRandomResult_get_value", CallingConvention = CallingConvention.Cdecl)] public static extern int get_value(IntPtr obj, int index);
	}
	/// <summary>
	/// The equipment in slot index of bag bag_type was converted into item.
	/// </summary>
	public class EquipConvertResult
	{
		[DllImport("libproto", EntryPoint = "Proto_EquipConvertResult_get_item", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_item(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipConvertResult_get_bag_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_bag_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EquipConvertResult_get_index", CallingConvention = CallingConvention.Cdecl)] public static extern int get_index(IntPtr obj);
	}
	/// <summary>
	/// Use the item in bag slot index.
	/// </summary>
	public class BagUseItem
	{
		[DllImport("libproto", EntryPoint = "Proto_BagUseItem_set_index", CallingConvention = CallingConvention.Cdecl)] public static extern void set_index(IntPtr obj, int val);
	}
	/// <summary>
	/// Buy count of the shop goods store_id.
	/// </summary>
	public class BuyStoreItem
	{
		[DllImport("libproto", EntryPoint = "Proto_BuyStoreItem_set_store_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_store_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_BuyStoreItem_set_count", CallingConvention = CallingConvention.Cdecl)] public static extern void set_count(IntPtr obj, int val);
	}
}
