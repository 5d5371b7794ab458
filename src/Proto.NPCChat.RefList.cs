/*
 * Declares the native presence checks for the npc_sn and currency_type fields of an NPCChat
 * RefList record; each returns an int flag.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class NPCChat {
public partial class RefList {
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_has_npc_sn", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_npc_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_NPCChat_RefList_has_currency_type", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_currency_type(IntPtr obj);
}
}
}
