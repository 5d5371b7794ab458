using System;
using System.Runtime.InteropServices;

/// <summary>
/// The pay records (native/libproto/proto/Pay.proto): the setters the pay packets call.
/// </summary>
public partial class Proto {
public partial class RequestOrder {
    [DllImport("libproto", EntryPoint="Proto_RequestOrder_set_amount", CallingConvention=CallingConvention.Cdecl)]public static extern void set_amount(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_RequestOrder_add_tokens", CallingConvention=CallingConvention.Cdecl)]public static extern void add_tokens(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
}

public partial class RequestOrderVerify {
    [DllImport("libproto", EntryPoint="Proto_RequestOrderVerify_add_receipt", CallingConvention=CallingConvention.Cdecl)]public static extern void add_receipt(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
}
}
