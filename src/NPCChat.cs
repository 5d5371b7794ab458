/*
 * Exposes native message functions from the libproto library to C# as static methods that work on
 * opaque IntPtr handles, plus enums whose numbers cross that boundary. A TradeResult handle comes
 * from Create and is filled either by Parse or by the set_ calls. It is read through the has_ and
 * get_ calls, turned back into bytes with Serialize, and finally passed to Free. The garbage
 * collector does not track memory behind an IntPtr, so that Free call is needed. Each bool wrapper
 * turns a native int presence flag into a bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class NPCChat {
public enum ClientMessageType
{
Chat = 1,
SellItem = 2,
BuyItem = 3,
BeginTalk = 4,
}
/// <summary>
/// The numbers are explicit because set_type and get_type pass TradeType across the native boundary
/// as its underlying int. A number the native side returns that is not listed here still comes back
/// as a TradeType holding that number, rather than failing.
/// </summary>
public enum TradeType
{
TradeBuyItem = 1,
TradeSellItem = 2,
TradeBuyItemMaster = 3,
}
public partial class RefList {

    /// <summary>
    /// Only a native result of exactly 1 counts as present, so 0, 2 or -1 all yield false.
    /// </summary>
    public static bool has_npc_sn(IntPtr obj) {
        return _has_npc_sn(obj)==1;
    }

    public static bool has_currency_type(IntPtr obj) {
        return _has_currency_type(obj)==1;
    }
}

public partial class TradeResult {

    [DllImport("libproto", EntryPoint="create_Proto_NPCChat_TradeResult", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_NPCChat_TradeResult", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_NPCChat_TradeResult", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_NPCChat_TradeResult", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// buf is a raw pointer, so a managed byte array must be pinned or copied into unmanaged memory
    /// first; size tells the native call how many bytes it may use there.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_has_type", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_type(IntPtr obj);
    /// <summary>
    /// The enum crosses as its int value, so passing TradeType.TradeSellItem hands the native
    /// setter the number 2.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_set_type", CallingConvention=CallingConvention.Cdecl)]public static extern void set_type(IntPtr obj, TradeType val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_get_type", CallingConvention=CallingConvention.Cdecl)]public static extern TradeType get_type(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_has_item_id", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_item_id(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_set_item_id", CallingConvention=CallingConvention.Cdecl)]public static extern void set_item_id(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_get_item_id", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_item_id(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_has_count", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_count(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_set_count", CallingConvention=CallingConvention.Cdecl)]public static extern void set_count(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_get_count", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_count(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_has_amount", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_amount(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_set_amount", CallingConvention=CallingConvention.Cdecl)]public static extern void set_amount(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_TradeResult_get_amount", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_amount(IntPtr obj);

    /// <summary>
    /// Same strict check as the other wrappers: the field reads as set only when the native call
    /// returns exactly 1.
    /// </summary>
    public static bool has_type(IntPtr obj) {
        return _has_type(obj)==1;
    }

    public static bool has_item_id(IntPtr obj) {
        return _has_item_id(obj)==1;
    }

    public static bool has_count(IntPtr obj) {
        return _has_count(obj)==1;
    }

    public static bool has_amount(IntPtr obj) {
        return _has_amount(obj)==1;
    }
}

}
}
