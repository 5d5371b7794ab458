/*
 * Reads the two team member records from native libproto handles. MemberInfo gives a member's full
 * snapshot, including the name. MemberCurrentInfo gives the hp, max hp, level and position that
 * change over time. Both classes are static getters with no state of their own, and sn is the
 * field that ties a current-state record to its member.
 */
using System;
using System.Runtime.InteropServices;

// The team records (native/libproto/proto/Assets.proto), as TeamMember reads them.
public partial class Proto
{
	/// <summary>
	/// Team declares no imports of its own; it only groups the two member classes, whose entry
	/// points carry the Proto_Team_ prefix.
	/// </summary>
	public class Team
	{
		/// <summary>
		/// 队伍成员: sent when a member joins.
		/// </summary>
		public class MemberInfo
		{
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
			/// <summary>
			/// len starts at 0 and the native call sets it to the name's byte count; the pointer
			/// and the count then go to utf8.
			/// </summary>
			public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_occupation", CallingConvention = CallingConvention.Cdecl)] public static extern int get_occupation(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_camp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_maxhp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
			/// <summary>
			/// Position comes as x and y floats here, whereas LoginResult reports x and z.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_x", CallingConvention = CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberInfo_get_y", CallingConvention = CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
		}
		/// <summary>
		/// 队伍成员的当前状态: sent for the member sn as it changes.
		/// </summary>
		public class MemberCurrentInfo
		{
			/// <summary>
			/// This record has no name, occupation or camp; sn is the only way to find the member
			/// read earlier from MemberInfo.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_sn", CallingConvention = CallingConvention.Cdecl)] public static extern int get_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_hp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_hp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_maxhp", CallingConvention = CallingConvention.Cdecl)] public static extern int get_maxhp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_level", CallingConvention = CallingConvention.Cdecl)] public static extern int get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_x", CallingConvention = CallingConvention.Cdecl)] public static extern float get_x(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Team_MemberCurrentInfo_get_y", CallingConvention = CallingConvention.Cdecl)] public static extern float get_y(IntPtr obj);
		}
	}
}
