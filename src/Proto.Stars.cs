using System;
using System.Runtime.InteropServices;

// The star-sign record (native/libproto/proto/Assets.proto), as ClientStars reads it.
public partial class Proto
{
	/// <summary>
	/// 星宿: type_id is the StarReference id (1..7).
	/// </summary>
	public class Stars
	{
		[DllImport("libproto", EntryPoint = "Proto_Stars_get_type_id", CallingConvention = CallingConvention.Cdecl)] public static extern int get_type_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Stars_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Stars_get_exp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_exp(IntPtr obj);
	}
}
