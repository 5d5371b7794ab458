public partial class Proto
{
    public partial class TreasuryMessage
    {
        /// <summary>
        /// What the treasure spot did; Treasury.OnTreasury reads details by this type.
        /// </summary>
        public enum Type
        {
            item = 1,
            monster = 2,
            quest = 3,
            dungeon = 4,
            dungeon_door = 5,
            effect = 6,
        }
        /// <summary>
        /// The nested details that get_details points to; it belongs to the TreasuryMessage.
        /// </summary>
        public class Details
        {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_TreasuryMessage_Details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_TreasuryMessage_Details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_TreasuryMessage_Details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_TreasuryMessage_Details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_name(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_map_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_item_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_item_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_item_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_monster_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_monster_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_monster_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_quest_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_quest_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_quest_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_quest_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_quest_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_quest_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_dungeon_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_dungeon_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_dungeon_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_dungeon_map_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_dungeon_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_dungeon_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_func_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_func_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_func_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_func_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_func_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_func_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_has_func_param", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_func_param(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_set_func_param", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_func_param(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_func_param", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_func_param(System.IntPtr obj);
            public static bool has_name(System.IntPtr obj)
            {
                return _has_name(obj) == 1;
            }
            public static bool has_map_id(System.IntPtr obj)
            {
                return _has_map_id(obj) == 1;
            }
            public static bool has_item_id(System.IntPtr obj)
            {
                return _has_item_id(obj) == 1;
            }
            public static bool has_monster_id(System.IntPtr obj)
            {
                return _has_monster_id(obj) == 1;
            }
            public static bool has_quest_id(System.IntPtr obj)
            {
                return _has_quest_id(obj) == 1;
            }
            public static bool has_dungeon_map_id(System.IntPtr obj)
            {
                return _has_dungeon_map_id(obj) == 1;
            }
            public static bool has_func_id(System.IntPtr obj)
            {
                return _has_func_id(obj) == 1;
            }
            public static bool has_func_param(System.IntPtr obj)
            {
                return _has_func_param(obj) == 1;
            }
            public static string get_name(System.IntPtr obj)
            {
                int len = 0;
                var ptr = _get_name(obj, ref len);
                byte[] bytes = new byte[len];
                System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, len);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
        }
    }
}
