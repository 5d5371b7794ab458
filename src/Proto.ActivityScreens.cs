/*
 * Binds the native libproto calls for two activity-screen records through P/Invoke, each taking
 * the record's IntPtr as its first argument. SwitchCampCheck only writes a camp value into a
 * record. HolidayActivityContent is read page by page: each page handle yields three strings, two
 * separate int lists and an activity type. No state is kept on the managed side, and only the
 * string wrappers do any work of their own.
 */
using System;
using System.Runtime.InteropServices;

// The activity screens' records (native/libproto/proto/ActivityScreens.proto).
public partial class Proto
{
	public class SwitchCampCheck
	{
		/// <summary>
		/// Writes into the record behind obj and returns nothing. The class has no getter, so the
		/// value can't be read back through these bindings.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SwitchCampCheck_set_camp", CallingConvention = CallingConvention.Cdecl)] public static extern void set_camp(IntPtr obj, int val);
	}
	public class HolidayActivityContent
	{
		/// <summary>
		/// page_size is the bound for the index passed to get_page. Each IntPtr that get_page
		/// returns is a page handle, read with the static functions of Page below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_size_page", CallingConvention = CallingConvention.Cdecl)] public static extern int page_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_get_page", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr get_page(IntPtr obj, int index);
		public class Page
		{
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_name", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_name(IntPtr obj, ref int len);
			/// <summary>
			/// len starts at 0 and the native call fills it through ref. The pointer and that byte
			/// count then go to utf8, so the text is measured by len, not by a terminating null.
			/// get_content and get_time work the same way.
			/// </summary>
			public static string get_name(IntPtr obj) { int len = 0; IntPtr ptr = _get_name(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_content", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_content(IntPtr obj, ref int len);
			public static string get_content(IntPtr obj) { int len = 0; IntPtr ptr = _get_content(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_time", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr _get_time(IntPtr obj, ref int len);
			public static string get_time(IntPtr obj) { int len = 0; IntPtr ptr = _get_time(obj, ref len); return utf8(ptr, len); }
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_size_item", CallingConvention = CallingConvention.Cdecl)] public static extern int item_size(IntPtr obj);
			/// <summary>
			/// item and count are two lists, each with its own size call. Bound get_item by
			/// item_size and get_count by count_size, even when both are read at the same index.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_item", CallingConvention = CallingConvention.Cdecl)] public static extern int get_item(IntPtr obj, int index);
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_size_count", CallingConvention = CallingConvention.Cdecl)] public static extern int count_size(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_count", CallingConvention = CallingConvention.Cdecl)] public static extern int get_count(IntPtr obj, int index);
			[DllImport("libproto", EntryPoint = "Proto_HolidayActivityContent_Page_get_activity_type", CallingConvention = CallingConvention.Cdecl)] public static extern int get_activity_type(IntPtr obj);
		}
	}
}
