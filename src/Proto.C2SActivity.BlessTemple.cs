/*
 * Exposes the native BlessTemple message and its nested NewObtainInfo message to C# through static
 * P/Invoke calls on IntPtr handles. BlessTemple carries an int subid plus three sub-messages,
 * click_req, obtain_req and new_obatin_resp, each read as a handle and tested with a has_ method.
 * The int constants share those sub-message names. A handle from Create is filled, serialized or
 * parsed, then released with Free. Sub-messages come back as raw handles, so callers test has_
 * before reading and work on them with the matching native type's methods.
 */
using System;

public partial class Proto
{
	public partial class C2SActivity
	{
		/// <summary>
		/// Holds no fields, only the constants and static bindings. All message state lives behind
		/// the IntPtr handles.
		/// </summary>
		public unsafe class BlessTemple
		{
			/// <summary>
			/// These are public const, so the compiler copies the values into each calling
			/// assembly. Changing one means rebuilding those callers. The values run 2 to 4 and
			/// subid has no constant.
			/// </summary>
			public const int click_req = 2;
			public const int obtain_req = 3;
			public const int new_obatin_resp = 4;

			#region Define
			/// <summary>
			/// Each handle from Create is paired with one Free once the caller is done with it.
			/// Clear and CopyFrom work on a live handle and do not replace that call.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BlessTemple", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BlessTemple", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BlessTemple", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			/// <summary>
			/// Copies from the second handle into the first, so swapping the arguments overwrites
			/// the source.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BlessTemple", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// Same buffer rules as every Parse here: buf must stay fixed in memory for size bytes
			/// during the call, and the int result is returned as is.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Private raw flag. The public has_subid below gives the bool form.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_subid(IntPtr obj);
			/// <summary>
			/// Sets subid as a plain 32-bit int with no check on the managed side.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_subid(IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_subid(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_has_click_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_click_req(IntPtr obj);
			/// <summary>
			/// Returns only a handle. Whether click_req is set is reported separately by
			/// has_click_req, and this getter gives no sign of it. get_obtain_req and
			/// get_new_obatin_resp work the same way.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_get_click_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_click_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_has_obtain_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_obtain_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_get_obtain_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_obtain_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_has_new_obatin_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_new_obatin_resp(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_get_new_obatin_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_new_obatin_resp(IntPtr obj);
			// Use On Object
			public static System.Boolean has_subid(IntPtr obj)                {  return _has_subid(obj) == 1;  }
			/// <summary>
			/// Compares with 1 exactly, so a native 1 yields true and 0 or any other number yields
			/// false. has_obtain_req and has_new_obatin_resp below follow the same rule.
			/// </summary>
			public static System.Boolean has_click_req(IntPtr obj)                {  return _has_click_req(obj) == 1;  }
			public static System.Boolean has_obtain_req(IntPtr obj)                {  return _has_obtain_req(obj) == 1;  }
			public static System.Boolean has_new_obatin_resp(IntPtr obj)                {  return _has_new_obatin_resp(obj) == 1;  }
			#endregion Define
			
			/// <summary>
			/// Nested message with an int index and an items_id field. It has its own Create and
			/// Free, separate from the outer BlessTemple handle.
			/// </summary>
			public unsafe class NewObtainInfo
			{
				#region Define
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BlessTemple_NewObtainInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BlessTemple_NewObtainInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BlessTemple_NewObtainInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BlessTemple_NewObtainInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				/// <summary>
				/// Private raw presence flag for index, exposed through has_index.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_has_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_index(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_set_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_index(IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_index(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_has_items_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_items_id(IntPtr obj);
				/// <summary>
				/// Unlike get_index, this returns an IntPtr, so items_id is reached through a
				/// handle rather than as a value.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BlessTemple_NewObtainInfo_get_items_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr get_items_id(IntPtr obj);
				// Use On Object
				public static System.Boolean has_index(IntPtr obj)                      {  return _has_index(obj) == 1;  }
				/// <summary>
				/// True only for a native result of exactly 1. A result of 0 or any other value
				/// reads as absent.
				/// </summary>
				public static System.Boolean has_items_id(IntPtr obj)                      {  return _has_items_id(obj) == 1;  }
				#endregion Define
			}
			
		}
	}
}
