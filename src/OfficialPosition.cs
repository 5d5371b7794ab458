/*
 * Binds a native record that mixes one text field, seven Int32 fields and one unsigned 32-bit
 * field. Each field has a private native presence check, wrapped by a has_ method that returns
 * true only on 1, plus a setter and a getter. The text field alone is read through a
 * length-and-pointer call decoded as UTF-8, while its setter sends UTF-16 through LPWStr. Typical
 * use is Create, then either Parse from a buffer or a run of set_ calls, then reads or Serialize,
 * and finally Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class OfficialPosition {

    /// <summary>
    /// The garbage collector never reclaims what this handle points to, so each Create needs a
    /// matching Free.
    /// </summary>
    [DllImport("libproto", EntryPoint="create_Proto_OfficialPosition", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_OfficialPosition", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_OfficialPosition", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_OfficialPosition", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    /// <summary>
    /// The int result is handed back to the caller unchanged; this binding does not interpret it.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_name", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_name(IntPtr obj);
    /// <summary>
    /// The runtime marshals the string only for the duration of the call, as a null-terminated wide
    /// string, and a null C# string arrives as a null pointer.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_name", CallingConvention=CallingConvention.Cdecl)]public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_name", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_name(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_player_sn", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_player_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_player_sn", CallingConvention=CallingConvention.Cdecl)]public static extern void set_player_sn(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_player_sn", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_player_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_op_id", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_op_id(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_op_id", CallingConvention=CallingConvention.Cdecl)]public static extern void set_op_id(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_op_id", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_op_id(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_occupation", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_occupation", CallingConvention=CallingConvention.Cdecl)]public static extern void set_occupation(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_occupation", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_level", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_level(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_level", CallingConvention=CallingConvention.Cdecl)]public static extern void set_level(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_level", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_level(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_fightval", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_fightval(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_fightval", CallingConvention=CallingConvention.Cdecl)]public static extern void set_fightval(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_fightval", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_fightval(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_reputation", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_reputation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_reputation", CallingConvention=CallingConvention.Cdecl)]public static extern void set_reputation(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_reputation", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_reputation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_logout_time", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_logout_time(IntPtr obj);
    /// <summary>
    /// logout_time crosses as UInt32, so values above Int32.MaxValue survive. Casting the result to
    /// int wraps them, so 3000000000 becomes -1294967296.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_logout_time", CallingConvention=CallingConvention.Cdecl)]public static extern void set_logout_time(IntPtr obj, UInt32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_logout_time", CallingConvention=CallingConvention.Cdecl)]public static extern UInt32 get_logout_time(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_has_save_reputation", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_save_reputation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_set_save_reputation", CallingConvention=CallingConvention.Cdecl)]public static extern void set_save_reputation(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OfficialPosition_get_save_reputation", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_save_reputation(IntPtr obj);

    public static bool has_name(IntPtr obj) {
        return _has_name(obj)==1;
    }

    /// <summary>
    /// The native call fills __len__ with the byte count and returns the start pointer. That many
    /// bytes are copied into a fresh array and decoded as UTF-8, so a name reported as 4 bytes long
    /// yields 4 bytes of text, however many characters that makes. A negative length throws
    /// OverflowException at the array allocation.
    /// </summary>
    public static String get_name(IntPtr obj) {
        int __len__=0;
        IntPtr p=_get_name(obj, ref __len__);
        byte[] __tmp__=new byte[__len__];
        // Marshal.Copy reads exactly __len__ bytes starting at p, so p must stay valid for that
        // many bytes until this line finishes.
        Marshal.Copy(p, __tmp__, 0, __len__);
        return System.Text.Encoding.UTF8.GetString(__tmp__);
    }

    /// <summary>
    /// Only a native 1 counts as present; any other return value reads as false.
    /// </summary>
    public static bool has_player_sn(IntPtr obj) {
        return _has_player_sn(obj)==1;
    }

    public static bool has_op_id(IntPtr obj) {
        return _has_op_id(obj)==1;
    }

    public static bool has_occupation(IntPtr obj) {
        return _has_occupation(obj)==1;
    }

    public static bool has_level(IntPtr obj) {
        return _has_level(obj)==1;
    }

    public static bool has_fightval(IntPtr obj) {
        return _has_fightval(obj)==1;
    }

    public static bool has_reputation(IntPtr obj) {
        return _has_reputation(obj)==1;
    }

    /// <summary>
    /// A get_logout_time result of 0 does not by itself show that the field is absent, so check
    /// this first.
    /// </summary>
    public static bool has_logout_time(IntPtr obj) {
        return _has_logout_time(obj)==1;
    }

    /// <summary>
    /// save_reputation and reputation go to separate native entry points with separate presence
    /// flags, so setting one through these wrappers does not touch the other.
    /// </summary>
    public static bool has_save_reputation(IntPtr obj) {
        return _has_save_reputation(obj)==1;
    }

}

}
