/*
 * Binds a native record of five scalar Int32 fields and one repeated list of sub-entries. Each
 * scalar has a private int presence check, a public set_ and get_, and a bool has_ wrapper that is
 * true only for a native result of 1. The player_rank_info entries are reached through handles.
 * player_rank_info_size gives the count, add_player_rank_info appends an entry and returns its
 * handle, and get_player_rank_info fetches one by index. The top-level handle comes from Create
 * and goes back to Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class OccupationInfo {

    /// <summary>
    /// The garbage collector never reclaims what this handle points to, so each Create needs a
    /// matching Free.
    /// </summary>
    [DllImport("libproto", EntryPoint="create_Proto_OccupationInfo", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_OccupationInfo", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_OccupationInfo", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_OccupationInfo", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_has_score", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_score(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_set_score", CallingConvention=CallingConvention.Cdecl)]public static extern void set_score(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_score", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_score(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_has_killpeople", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_killpeople(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_set_killpeople", CallingConvention=CallingConvention.Cdecl)]public static extern void set_killpeople(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_killpeople", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_killpeople(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_has_flag", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_flag(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_set_flag", CallingConvention=CallingConvention.Cdecl)]public static extern void set_flag(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_flag", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_flag(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_has_occupation", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_set_occupation", CallingConvention=CallingConvention.Cdecl)]public static extern void set_occupation(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_occupation", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_occupation(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_has_rank", CallingConvention=CallingConvention.Cdecl)]private static extern int _has_rank(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_set_rank", CallingConvention=CallingConvention.Cdecl)]public static extern void set_rank(IntPtr obj, Int32 val);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_rank", CallingConvention=CallingConvention.Cdecl)]public static extern Int32 get_rank(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_size_player_rank_info", CallingConvention=CallingConvention.Cdecl)]public static extern int player_rank_info_size(IntPtr obj);
    /// <summary>
    /// This call takes only the parent handle and returns a new IntPtr for the appended entry. That
    /// entry's fields are reached by passing the returned IntPtr on, because this class exposes no
    /// setters for them.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_add_player_rank_info", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr add_player_rank_info(IntPtr obj);
    /// <summary>
    /// The index is passed straight through with no range check in this wrapper, so bound it with
    /// player_rank_info_size first.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OccupationInfo_get_player_rank_info", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_player_rank_info(IntPtr obj, int index);

    /// <summary>
    /// get_score always hands back some Int32, so has_score is what tells whether the field is
    /// present at all.
    /// </summary>
    public static bool has_score(IntPtr obj) {
        return _has_score(obj)==1;
    }

    public static bool has_killpeople(IntPtr obj) {
        return _has_killpeople(obj)==1;
    }

    public static bool has_flag(IntPtr obj) {
        return _has_flag(obj)==1;
    }

    public static bool has_occupation(IntPtr obj) {
        return _has_occupation(obj)==1;
    }

    /// <summary>
    /// The same rule applies here: only a native 1 reads as true, and any other value reads as
    /// absent.
    /// </summary>
    public static bool has_rank(IntPtr obj) {
        return _has_rank(obj)==1;
    }

}

}
