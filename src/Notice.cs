/*
 * Wraps a native message that holds one notice string, with the same handle lifecycle, presence
 * check and string marshalling as the other single-string bindings. Text goes in as UTF-16 through
 * LPWStr and comes back as a length-counted run of UTF-8 bytes.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class Notice {

    [DllImport("libproto", EntryPoint="create_Proto_Notice", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_Notice", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_Notice", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_Notice", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint="Proto_Notice_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_Notice_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_Notice_has_notice", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_notice(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_Notice_set_notice", CallingConvention=CallingConvention.Cdecl)]public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
    /// <summary>
    /// The ref len parameter is an output channel: the call fills it with the byte count at the
    /// returned pointer, and get_notice needs that count before it can allocate its buffer.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_Notice_get_notice", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_notice(IntPtr obj, ref int len);

    public static bool has_notice(IntPtr obj) {
        return _has_notice(obj)==1;
    }

    public static String get_notice(IntPtr obj) {
        int __len__=0;
        IntPtr p=_get_notice(obj, ref __len__);
        // The bytes are copied into managed memory before decoding, so the returned string holds
        // its own copy of the text and does not point into native memory.
        byte[] __tmp__=new byte[__len__];
        Marshal.Copy(p, __tmp__, 0, __len__);
        return System.Text.Encoding.UTF8.GetString(__tmp__);
    }
}

}
