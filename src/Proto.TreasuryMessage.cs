public partial class Proto
{
    public partial class TreasuryMessage
    {
        /// <summary>
        /// What the treasure spot did; Treasury.OnTreasury reads details by this type.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// The values are explicit and start at 1, so default(Type), which is 0, names no
            /// member, and a 0 cast to Type matches no case.
            /// </summary>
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
            /// <summary>
            /// This file has no using directives, so DllImport, CallingConvention, IntPtr and
            /// Marshal are written fully qualified.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
            /// <summary>
            /// The id getters are all plain ints; which of them means something depends on the Type
            /// the message reports.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_item_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_item_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_monster_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_monster_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_quest_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_quest_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_dungeon_map_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_dungeon_map_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_func_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_func_id(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_Details_get_func_param", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_func_param(System.IntPtr obj);
            /// <summary>
            /// The public reader for the name string, doing the same copy-then-decode steps as
            /// LoginResult.Str written inline.
            /// </summary>
            public static string get_name(System.IntPtr obj)
            {
                // len starts at 0; the native call overwrites it with the byte length through ref.
                int len = 0;
                var ptr = _get_name(obj, ref len);
                // The buffer is sized from len, so the native name does not need to end in a zero
                // byte.
                byte[] bytes = new byte[len];
                // The bytes are copied out of native memory before decoding, so the returned
                // string does not read the native buffer afterwards.
                System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, len);
                // Example: a name of 4 ASCII letters and 1 Chinese character arrives with len 7
                // and decodes to a string of 5 chars.
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
        }
    }
}
