/*
 * Binds a native message with a single text field, and the two directions use different encodings.
 * set_name sends a C# string as a null-terminated UTF-16 (LPWStr) argument. get_name asks the
 * native side for a byte pointer and a length, then decodes those bytes as UTF-8. Handles follow
 * the same Create-to-Free lifetime as the other bindings.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class Name {

    [DllImport("libproto", EntryPoint="create_Proto_Name", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_Name", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_Name", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_Name", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint="Proto_Name_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_Name_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_Name_has_name", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_name(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_Name_set_name", CallingConvention=CallingConvention.Cdecl)]public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
    [DllImport("libproto", EntryPoint="Proto_Name_get_name", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_name(IntPtr obj, ref int len);

    public static bool has_name(IntPtr obj) {
        return _has_name(obj)==1;
    }

    /// <summary>
    /// The reported length sizes the array exactly, so only that many bytes are copied and no
    /// terminator is read. For "héllo" the native side would report 6, not 5, because é takes two
    /// UTF-8 bytes. A negative length makes the array allocation throw OverflowException.
    /// </summary>
    public static String get_name(IntPtr obj) {
        int __len__=0;
        IntPtr p=_get_name(obj, ref __len__);
        byte[] __tmp__=new byte[__len__];
        Marshal.Copy(p, __tmp__, 0, __len__);
        return System.Text.Encoding.UTF8.GetString(__tmp__);
    }
}

}
