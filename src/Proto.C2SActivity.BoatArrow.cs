/*
 * Wraps the native BoatArrow message and its nested ScoreToMoney message for C#. Both are driven
 * by static P/Invoke calls into libproto with Cdecl, using opaque IntPtr handles. BoatArrow holds
 * an int subid and four sub-messages, begin_req, begin_resp, enter_req and score_money_req, each
 * read as a handle and tested by a has_ method that needs a native result of exactly 1.
 * ScoreToMoney carries a Type enum and an int score, and the enum is passed by value across the
 * boundary. The usual flow is Create, set or Parse, read or Serialize, then Free.
 */
using System;

public partial class Proto
{
	public unsafe partial class C2SActivity
	{
		/// <summary>
		/// Stateless container: the constants and extern bindings here act only on the handles
		/// passed in.
		/// </summary>
		public class BoatArrow
		{
			/// <summary>
			/// public const values 2 through 5, with names matching the four sub-message accessors.
			/// Callers compile these numbers in, so a change needs them rebuilt.
			/// </summary>
			public const int begin_req = 2;
			public const int begin_resp = 3;
			public const int enter_req = 4;
			public const int score_money_req = 5;
			#region Define
			/// <summary>
			/// Returns a new native handle. The caller keeps it and must hand it to Free exactly
			/// once. Using it after Free, or freeing it twice, goes straight to native code with no
			/// managed check.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BoatArrow", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BoatArrow", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BoatArrow", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			/// <summary>
			/// Direction runs from the second argument into the first, and both should be BoatArrow
			/// handles.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BoatArrow", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// buf is an unmanaged address, so a byte[] must be pinned for the call and size must
			/// not exceed its length. The result int is passed through without being read.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// The caller supplies and sizes the buffer and pins it as for Parse. The int result is
			/// returned unchanged.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Private raw flag behind has_subid.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_subid(IntPtr obj);
			/// <summary>
			/// Writes subid as a 32-bit int. No validation happens on the managed side.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_subid(IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_subid(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_begin_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_begin_req(IntPtr obj);
			/// <summary>
			/// Returns a handle only. Test has_begin_req first, because this getter by itself says
			/// nothing about presence. The other sub-message getters behave the same.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_begin_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_begin_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_begin_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_begin_resp(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_begin_resp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_begin_resp(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_enter_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_enter_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_enter_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_enter_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_has_score_money_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_score_money_req(IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_get_score_money_req", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern IntPtr get_score_money_req(IntPtr obj);
			// Use On Object
			public static System.Boolean has_subid(IntPtr obj)                {  return _has_subid(obj) == 1;  }
			/// <summary>
			/// Only an exact native 1 maps to true. For example, 1 gives true and 0, 2 or -1 give
			/// false. The same test is repeated for the other has_ methods here.
			/// </summary>
			public static System.Boolean has_begin_req(IntPtr obj)                {  return _has_begin_req(obj) == 1;  }
			public static System.Boolean has_begin_resp(IntPtr obj)                {  return _has_begin_resp(obj) == 1;  }
			public static System.Boolean has_enter_req(IntPtr obj)                {  return _has_enter_req(obj) == 1;  }
			public static System.Boolean has_score_money_req(IntPtr obj)                {  return _has_score_money_req(obj) == 1;  }
			#endregion Define
			
			/// <summary>
			/// Nested message with a type field typed as the Type enum and an int score, handled
			/// through its own Create and Free.
			/// </summary>
			public unsafe class ScoreToMoney
			{

				#region Method
				/// <summary>
				/// The enum has no declared base, so it is int and crosses the boundary as a 4-byte
				/// value. C# accepts any int here, so get_type can return a number such as 3 that
				/// has no named member, and a switch over Type needs a default branch.
				/// </summary>
				public enum Type
				{
					/// <summary>
					/// No member is 0, so default(Type) and an unset local hold an unnamed value,
					/// not normal.
					/// </summary>
					normal = 1,
					amount = 2,
				}
				#endregion
				
				
				#region Define
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern IntPtr Create();
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Free(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void Clear(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_BoatArrow_ScoreToMoney", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void CopyFrom(IntPtr obj, IntPtr from);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Parse(IntPtr obj, IntPtr buf, int size);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_has_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_type(IntPtr obj);
				/// <summary>
				/// The enum value is marshalled as its int, so passing (Type)7 compiles and reaches
				/// native code unchanged.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_set_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_type(IntPtr obj, Proto.C2SActivity.BoatArrow.ScoreToMoney.Type val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern Proto.C2SActivity.BoatArrow.ScoreToMoney.Type get_type(IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_has_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_score(IntPtr obj);
				/// <summary>
				/// Sets score as a plain int with no range check here.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_set_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_score(IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SActivity_BoatArrow_ScoreToMoney_get_score", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_score(IntPtr obj);
				// Use On Object
				public static System.Boolean has_type(IntPtr obj)                      {  return _has_type(obj) == 1;  }
				/// <summary>
				/// Presence is true only when the native call returns exactly 1. Has_type above
				/// follows the same rule.
				/// </summary>
				public static System.Boolean has_score(IntPtr obj)                      {  return _has_score(obj) == 1;  }
				#endregion Define
			}
		}
	}
}
