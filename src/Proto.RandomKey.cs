using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class RandomKey {
    [DllImport("libproto", EntryPoint="Proto_RandomKey_get_key", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_key(IntPtr obj, ref int len);

    /// <summary>
    /// The key the server sent on connect, which the login password is built with.
    /// </summary>
    public static String get_key(IntPtr obj) {
        int __len__=0;
        IntPtr p=_get_key(obj, ref __len__);
        byte[] __tmp__=new byte[__len__];
        Marshal.Copy(p, __tmp__, 0, __len__);
        return System.Text.Encoding.UTF8.GetString(__tmp__);
    }
}

}
