/*
 * Declares the C# side of the native CostAmount message. A handle from Create is used with an int
 * subid and three sub-messages, get_award, flag_info and clear_flag, all through static P/Invoke
 * calls into libproto. Sub-messages are read as IntPtr handles, and each has_ method reports
 * presence only when native code returns exactly 1. The caller releases the handle with Free after
 * Serialize or after reading parsed fields.
 */
using System;

public partial class Proto
{
	public partial class C2SActivity
	{
		public unsafe partial class CostAmount
		{
			/// <summary>
			/// public const values 2 to 4 that share names with the three sub-message accessors.
			/// Being const, they are copied into callers at compile time.
			/// </summary>
			public const int get_award = 2;
			public const int flag_info = 3;
			public const int clear_flag = 4;
			#region Define
			/// <summary>
			/// Each Create pairs with one Free. Nothing on the managed side tracks or releases
			/// handles automatically.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_CostAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_CostAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_CostAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_CostAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// The buffer address must stay valid and fixed for size bytes during the call. The
			/// returned int is passed back untouched.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_subid(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_subid(IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_subid(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_get_award(IntPtr obj);
			/// <summary>
			/// The doubled name is the get_ prefix added to the get_award field name. It returns a
			/// handle, so check has_get_award first.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_get_award", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_get_award(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_flag_info(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_flag_info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_flag_info(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_has_clear_flag", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_clear_flag(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_CostAmount_get_clear_flag", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_clear_flag(IntPtr obj);
			// Use On Object
			public static System.Boolean has_subid(IntPtr obj)                {  return _has_subid(obj) == 1;  }
			/// <summary>
			/// Exact comparison with 1: a native 1 gives true, and 0 or any other number gives
			/// false. has_flag_info and has_clear_flag work the same way.
			/// </summary>
			public static System.Boolean has_get_award(IntPtr obj)                {  return _has_get_award(obj) == 1;  }
			public static System.Boolean has_flag_info(IntPtr obj)                {  return _has_flag_info(obj) == 1;  }
			public static System.Boolean has_clear_flag(IntPtr obj)                {  return _has_clear_flag(obj) == 1;  }
			#endregion Define
		}
	}
}
