using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class NPCChat {
public partial class RefList {
    [DllImport("libproto", EntryPoint="create_Proto_NPCChat_RefList", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_NPCChat_RefList", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_NPCChat_RefList", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_NPCChat_RefList", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_has_npc_sn", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_npc_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_set_npc_sn", CallingConvention=CallingConvention.Cdecl)]public static extern void set_npc_sn(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_get_npc_sn", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_npc_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_has_currency_type", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_currency_type(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_set_currency_type", CallingConvention=CallingConvention.Cdecl)]public static extern void set_currency_type(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_get_currency_type", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_currency_type(IntPtr obj);
}
}
}
