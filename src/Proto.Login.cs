/*
 * Gives C# access to the native libproto login records. Every method is a static P/Invoke, or a
 * small wrapper around one, that takes an IntPtr handle to a native record and reads or writes one
 * field. Outgoing records are filled with setters. The nested Device and ClientVersion are written
 * by first fetching their handle from LoginToServer or LoginToCrossServer and then calling that
 * class's setters on it. Incoming LoginResult and CrossServer fields are read with getters:
 * numbers come back by value, strings as a pointer plus a byte length that Str turns into a
 * managed string. No class here holds state of its own.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The login records (native/libproto/proto/Login.proto): the setters the login packets call and the
/// getters of the server's answer. Nested get_ handles belong to their parent record.
/// </summary>
public partial class Proto {
public partial class Device {
    /// <summary>
    /// The obj of the Device setters is a Device handle, such as the one get_device returns below.
    /// LPWStr makes the marshaler pass each string as a null-terminated UTF-16 buffer, while the
    /// getters in this file decode UTF-8 bytes instead.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_Device_set_app_key", CallingConvention=CallingConvention.Cdecl)]public static extern void set_app_key(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_imei", CallingConvention=CallingConvention.Cdecl)]public static extern void set_imei(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_os", CallingConvention=CallingConvention.Cdecl)]public static extern void set_os(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_brand", CallingConvention=CallingConvention.Cdecl)]public static extern void set_brand(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_product", CallingConvention=CallingConvention.Cdecl)]public static extern void set_product(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_cpu", CallingConvention=CallingConvention.Cdecl)]public static extern void set_cpu(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_resolution", CallingConvention=CallingConvention.Cdecl)]public static extern void set_resolution(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_memory", CallingConvention=CallingConvention.Cdecl)]public static extern void set_memory(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_imsi", CallingConvention=CallingConvention.Cdecl)]public static extern void set_imsi(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_carrier", CallingConvention=CallingConvention.Cdecl)]public static extern void set_carrier(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_network", CallingConvention=CallingConvention.Cdecl)]public static extern void set_network(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_Device_set_ad_id", CallingConvention=CallingConvention.Cdecl)]public static extern void set_ad_id(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    /// <summary>
    /// pay_channel is the one Device field sent as a plain int rather than a string.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_Device_set_pay_channel", CallingConvention=CallingConvention.Cdecl)]public static extern void set_pay_channel(IntPtr obj, int val);
}

public partial class ClientVersion {
    /// <summary>
    /// The four version parts are plain ints written into the handle that
    /// LoginToServer.get_client_version returns.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_ClientVersion_set_major", CallingConvention=CallingConvention.Cdecl)]public static extern void set_major(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_ClientVersion_set_minor", CallingConvention=CallingConvention.Cdecl)]public static extern void set_minor(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_ClientVersion_set_build", CallingConvention=CallingConvention.Cdecl)]public static extern void set_build(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_ClientVersion_set_revision", CallingConvention=CallingConvention.Cdecl)]public static extern void set_revision(IntPtr obj, int val);
}

public partial class LoginToServer {
    /// <summary>
    /// These strings go out as UTF-16 through LPWStr, like the Device setters; a null C# string is
    /// marshaled as a null pointer.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_set_account", CallingConvention=CallingConvention.Cdecl)]public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_set_password", CallingConvention=CallingConvention.Cdecl)]public static extern void set_password(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_set_ext_params", CallingConvention=CallingConvention.Cdecl)]public static extern void set_ext_params(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_set_nick_name", CallingConvention=CallingConvention.Cdecl)]public static extern void set_nick_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    /// <summary>
    /// add_ follows the protobuf accessor for a repeated field: each call appends one token instead
    /// of replacing a value.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_add_token", CallingConvention=CallingConvention.Cdecl)]public static extern void add_token(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    /// <summary>
    /// The returned IntPtr is the obj that ClientVersion.set_major and its siblings take, so the
    /// version is written in two steps: fetch this handle, then set its fields.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_get_client_version", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_client_version(IntPtr obj);
    /// <summary>
    /// The same two steps apply to Device: fetch this handle, then call the Device setters on it.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToServer_get_device", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_device(IntPtr obj);
}

public partial class LoginToCrossServer {
    /// <summary>
    /// account and player_sn match CrossServer's getters below by name and type.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToCrossServer_set_account", CallingConvention=CallingConvention.Cdecl)]public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    [DllImport("libproto", EntryPoint="Proto_LoginToCrossServer_set_player_sn", CallingConvention=CallingConvention.Cdecl)]public static extern void set_player_sn(IntPtr obj, int val);
    [DllImport("libproto", EntryPoint="Proto_LoginToCrossServer_set_validate_key", CallingConvention=CallingConvention.Cdecl)]public static extern void set_validate_key(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string val);
    /// <summary>
    /// Returns this record's Device handle for the Device setters, as LoginToServer.get_device
    /// does.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginToCrossServer_get_device", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_device(IntPtr obj);
}

public partial class LoginResult {
    /// <summary>
    /// These string imports are private because each returns a raw pointer and writes the byte
    /// count into len through ref. The public get_account, get_name and get_ip wrappers below pair
    /// the two values and call Str.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_account", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_account(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_name", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_name(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_ip", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_ip(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_level", CallingConvention=CallingConvention.Cdecl)]public static extern int get_level(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_camp", CallingConvention=CallingConvention.Cdecl)]public static extern int get_camp(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_vip_level", CallingConvention=CallingConvention.Cdecl)]public static extern int get_vip_level(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_map", CallingConvention=CallingConvention.Cdecl)]public static extern int get_map(IntPtr obj);
    /// <summary>
    /// The position is read as x and z floats; this record has no y getter.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_x", CallingConvention=CallingConvention.Cdecl)]public static extern float get_x(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_z", CallingConvention=CallingConvention.Cdecl)]public static extern float get_z(IntPtr obj);
    /// <summary>
    /// Each repeated field comes as a size_ and get_ pair: ask the size, then call get_ with an
    /// index from 0 up to size minus 1. An element comes back as a record handle, read with nested
    /// getters such as QuestCount's.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_size_quest_complete", CallingConvention=CallingConvention.Cdecl)]public static extern int size_quest_complete(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_quest_complete", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_quest_complete(IntPtr obj, int index);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_player_sn", CallingConvention=CallingConvention.Cdecl)]public static extern int get_player_sn(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_fight_value", CallingConvention=CallingConvention.Cdecl)]public static extern int get_fight_value(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_occupation", CallingConvention=CallingConvention.Cdecl)]public static extern int get_occupation(IntPtr obj);
    /// <summary>
    /// act_enter and provender_enter follow the same size-then-index pattern; their elements are id
    /// and count pairs, as the nested EnterCount reads them.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_size_act_enter", CallingConvention=CallingConvention.Cdecl)]public static extern int size_act_enter(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_act_enter", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_act_enter(IntPtr obj, int index);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_size_provender_enter", CallingConvention=CallingConvention.Cdecl)]public static extern int size_provender_enter(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_provender_enter", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_provender_enter(IntPtr obj, int index);
    /// <summary>
    /// Returned as a 64-bit long, unlike the int fields around it.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_month_card_buy_day", CallingConvention=CallingConvention.Cdecl)]public static extern long get_month_card_buy_day(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_tl_accumulate_pay", CallingConvention=CallingConvention.Cdecl)]public static extern int get_tl_accumulate_pay(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_tl_accumulate_pay_n1", CallingConvention=CallingConvention.Cdecl)]public static extern int get_tl_accumulate_pay_n1(IntPtr obj);
    /// <summary>
    /// The native side reports this flag as an int; the public get_vip_discount_open below turns it
    /// into a bool.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_vip_discount_open", CallingConvention=CallingConvention.Cdecl)]private static extern int _get_vip_discount_open(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_LoginResult_get_ib_amount_vip_sale", CallingConvention=CallingConvention.Cdecl)]public static extern int get_ib_amount_vip_sale(IntPtr obj);
    /// <summary>
    /// len starts at 0 and the native call overwrites it with the string's byte length. Str then
    /// copies exactly that many bytes, so the native string does not need a terminator.
    /// </summary>
    public static String get_account(IntPtr obj) { int len = 0; return Str(_get_account(obj, ref len), len); }
    /// <summary>
    /// Only the exact value 1 yields true; 0, 2 and -1 all yield false.
    /// </summary>
    public static bool get_vip_discount_open(IntPtr obj) { return _get_vip_discount_open(obj) == 1; }
    public static String get_name(IntPtr obj) { int len = 0; return Str(_get_name(obj, ref len), len); }
    public static String get_ip(IntPtr obj) { int len = 0; return Str(_get_ip(obj, ref len), len); }

    /// <summary>
    /// Turns a native pointer and a byte length into a managed string by copying the bytes first
    /// and then decoding them as UTF-8. It is internal so that CrossServer can reuse it. Example: a
    /// name of two Chinese characters arrives with len 6, three UTF-8 bytes each, and decodes to a
    /// string of 2 chars.
    /// </summary>
    internal static String Str(IntPtr p, int len) {
        // The array is sized from len rather than by scanning for a terminator, so a zero byte
        // inside the data is kept.
        byte[] bytes = new byte[len];
        // The bytes are copied into managed memory here, so the returned string does not read the
        // native buffer after this call.
        Marshal.Copy(p, bytes, 0, len);
        // Encoding.UTF8 replaces an invalid byte sequence with the replacement character instead
        // of throwing.
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    public partial class QuestCount {
        /// <summary>
        /// Getters for one element handle; both quest and count are ints.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_LoginResult_QuestCount_get_quest", CallingConvention=CallingConvention.Cdecl)]public static extern int get_quest(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_LoginResult_QuestCount_get_count", CallingConvention=CallingConvention.Cdecl)]public static extern int get_count(IntPtr obj);
    }

    public partial class EnterCount {
        /// <summary>
        /// Same shape as QuestCount, with id in place of quest.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_LoginResult_EnterCount_get_id", CallingConvention=CallingConvention.Cdecl)]public static extern int get_id(IntPtr obj);
        [DllImport("libproto", EntryPoint="Proto_LoginResult_EnterCount_get_count", CallingConvention=CallingConvention.Cdecl)]public static extern int get_count(IntPtr obj);
    }
}

public partial class FuncOpen {
    /// <summary>
    /// func is a repeated int field: size_func gives the count, and get_func returns the int at an
    /// index directly instead of a handle.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_FuncOpen_size_func", CallingConvention=CallingConvention.Cdecl)]public static extern int size_func(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_FuncOpen_get_func", CallingConvention=CallingConvention.Cdecl)]public static extern int get_func(IntPtr obj, int index);
}

public partial class CrossServer {
    /// <summary>
    /// These string imports take the same pointer-plus-length form as LoginResult's. They are
    /// wrapped below through LoginResult.Str, so both records decode strings the same way.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_CrossServer_get_account", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_account(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_CrossServer_get_key", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_key(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_CrossServer_get_address", CallingConvention=CallingConvention.Cdecl)]private static extern IntPtr _get_address(IntPtr obj, ref int len);
    [DllImport("libproto", EntryPoint="Proto_CrossServer_get_player_sn", CallingConvention=CallingConvention.Cdecl)]public static extern int get_player_sn(IntPtr obj);
    /// <summary>
    /// port comes back as an int, separate from the address string.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_CrossServer_get_port", CallingConvention=CallingConvention.Cdecl)]public static extern int get_port(IntPtr obj);
    /// <summary>
    /// Same steps as LoginResult.get_account: the native call fills len, then Str copies and
    /// decodes that many bytes.
    /// </summary>
    public static String get_account(IntPtr obj) { int len = 0; return LoginResult.Str(_get_account(obj, ref len), len); }
    public static String get_key(IntPtr obj) { int len = 0; return LoginResult.Str(_get_key(obj, ref len), len); }
    public static String get_address(IntPtr obj) { int len = 0; return LoginResult.Str(_get_address(obj, ref len), len); }
}
}
