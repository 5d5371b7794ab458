/*
 * Writes two int fields, category and index, into a native OperateAssistant2Log record given by
 * its handle.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class OperateAssistant2Log {
    [DllImport("libproto", EntryPoint="Proto_OperateAssistant2Log_set_category", CallingConvention=CallingConvention.Cdecl)]public static extern void set_category(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_OperateAssistant2Log_set_index", CallingConvention=CallingConvention.Cdecl)]public static extern void set_index(IntPtr obj, int val);
}

}
