/*
 * A pay request carries an int amount and any number of string tokens or receipts, one added per
 * call. The StartOrder reply is read field by field, and its tokens are read by index.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The pay records (native/libproto/proto/Pay.proto): the setters the pay packets call and the
/// getters of the server's order.
/// </summary>
public partial class Proto {
public partial class RequestOrder {
    [DllImport("libproto", EntryPoint="Proto_RequestOrder_set_amount", CallingConvention=CallingConvention.Cdecl)]public static extern void set_amount(IntPtr obj, int val);
    /// <summary>
    /// Each call adds one token, sent as a UTF-16 string, while StartOrder's tokens come back as
    /// UTF-8 bytes.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_RequestOrder_add_tokens", CallingConvention=CallingConvention.Cdecl)]public static extern void add_tokens(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
}

public partial class RequestOrderVerify {
    [DllImport("libproto", EntryPoint="Proto_RequestOrderVerify_add_receipt", CallingConvention=CallingConvention.Cdecl)]public static extern void add_receipt(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
}

public partial class StartOrder {
    [DllImport("libproto", EntryPoint="Proto_StartOrder_get_order_id", CallingConvention=CallingConvention.Cdecl)]public static extern long get_order_id(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_StartOrder_get_amount", CallingConvention=CallingConvention.Cdecl)]public static extern int get_amount(IntPtr obj);
    /// <summary>
    /// Call size_tokens first, then call get_tokens with i from 0 up to that size minus 1.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_StartOrder_size_tokens", CallingConvention=CallingConvention.Cdecl)]public static extern int size_tokens(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_StartOrder_get_tokens", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_tokens(IntPtr obj, int i, ref int len);
    /// <summary>
    /// Decodes inline, the same way LoginResult.Str does: the native call fills len, that many
    /// bytes are copied, and the copy is decoded as UTF-8.
    /// </summary>
    public static String get_tokens(IntPtr obj, int i) { int len = 0; IntPtr p = _get_tokens(obj, i, ref len); byte[] bytes = new byte[len]; Marshal.Copy(p, bytes, 0, len); return System.Text.Encoding.UTF8.GetString(bytes); }
}
}
