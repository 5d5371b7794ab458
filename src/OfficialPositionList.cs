/*
 * Binds a native container whose only content is a list of entries reached through handles.
 * op_size gives the count, add_op appends an entry and returns its handle, and get_op returns the
 * entry at a given index. The list itself follows the usual order of Create, then Parse or add_op,
 * then Serialize, then Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class OfficialPositionList {

    [DllImport("libproto", EntryPoint="create_Proto_OfficialPositionList", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
    [DllImport("libproto", EntryPoint="free_Proto_OfficialPositionList", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="clear_Proto_OfficialPositionList", CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
    [DllImport("libproto", EntryPoint="copyfrom_Proto_OfficialPositionList", CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj, IntPtr from);
    [DllImport("libproto", EntryPoint="Proto_OfficialPositionList_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OfficialPositionList_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    [DllImport("libproto", EntryPoint="Proto_OfficialPositionList_size_op", CallingConvention=CallingConvention.Cdecl)]public static extern int op_size(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_OfficialPositionList_add_op", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr add_op(IntPtr obj);
    /// <summary>
    /// The index goes straight to the native call with no range check here, so bound it with
    /// op_size first.
    /// </summary>
    [DllImport("libproto", EntryPoint="Proto_OfficialPositionList_get_op", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_op(IntPtr obj, int index);
}

}
