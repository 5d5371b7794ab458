public partial class Proto {
    public partial class C2SToy {
        /// <summary>
        /// FeedToyResult holds only static functions, with no instance state. Each one takes the
        /// native object as an IntPtr in its first argument, so a caller moves one handle through
        /// Create, then setters or Parse, then getters, has-checks or Serialize, and finally Free.
        /// The class itself never stores the handle.
        /// </summary>
        public class FeedToyResult {
            /// <summary>
            /// The handle comes back as a bare IntPtr, and this class wraps it in no SafeHandle or
            /// finalizer, so nothing here releases it automatically. The libproto binding is
            /// resolved lazily by the runtime, so a missing library or entry point surfaces as
            /// DllNotFoundException or EntryPointNotFoundException at the first call, not when the
            /// type loads.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_FeedToyResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            /// <summary>
            /// Free returns nothing and cannot reset the caller's IntPtr variable, so that copy
            /// still holds the old address afterwards. The caller must drop or zero its own copy so
            /// the address is not passed to any of these functions again.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_FeedToyResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            /// <summary>
            /// Clear takes the same handle as the other functions but returns no status. Unlike
            /// Free, it leaves the caller holding a handle that later calls in this class still
            /// accept.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_FeedToyResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            /// <summary>
            /// Both parameters are plain IntPtr, so the compiler cannot catch swapped arguments or
            /// a handle created by another message class. Going by the parameter names, the target
            /// comes first and the source named from comes second.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_FeedToyResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// The buffer travels as a raw pointer. A managed byte[] must therefore be pinned, with
            /// fixed or a GCHandle, or copied into memory from Marshal.AllocHGlobal, and it must
            /// stay valid for the whole call. Because size is an int, a single call can describe at
            /// most int.MaxValue bytes. The int result is handed back unchanged, and nothing here
            /// turns it into a bool or an exception.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Serialize follows the same pointer-and-size convention as Parse, with size as the
            /// capacity the caller offers. Its int result is passed through untouched, so any check
            /// of success or length has to be done by the caller.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// This has-function is private and typed int. The marshaller moves a plain 32-bit
            /// value, and the public has_toy_index below turns it into a bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_has_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_index(System.IntPtr obj);
            /// <summary>
            /// The int goes to the native side as is; nothing on this side limits its range or
            /// rejects negative values.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_set_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_index(System.IntPtr obj, int val);
            /// <summary>
            /// An int return cannot signal absence on its own. has_toy_index is the only call here
            /// that tells whether the field is present, so read it first when absence and a stored
            /// value must be told apart.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_get_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_index(System.IntPtr obj);
            /// <summary>
            /// Same private int pattern as for toy_index; callers use the public has_toy_level
            /// wrapper instead.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_has_toy_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_level(System.IntPtr obj);
            /// <summary>
            /// No range check is made before the value crosses to the native side.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_set_toy_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_level(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_get_toy_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_level(System.IntPtr obj);
            /// <summary>
            /// Private, like every has-function in these classes; the bool view is has_toy_exp.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_has_toy_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_exp(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_set_toy_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_exp(System.IntPtr obj, int val);
            /// <summary>
            /// Returns a plain int. A caller that needs to know whether the field was set checks
            /// has_toy_exp.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_get_toy_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_exp(System.IntPtr obj);
            /// <summary>
            /// metrail_toy_indexs is the list field of this class. It is bound through exactly
            /// three functions: this size query, add and indexed get. No set-at-index, remove or
            /// clear-list call exists here, so changing the list from C# means Clear on the whole
            /// object and adding the values again.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_size_metrail_toy_indexs", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int metrail_toy_indexs_size(System.IntPtr obj);
            /// <summary>
            /// Each call passes one int, so filling the list with n values takes n calls in the
            /// order they should appear.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_add_metrail_toy_indexs", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void add_metrail_toy_indexs(System.IntPtr obj, int val);
            /// <summary>
            /// The index goes through unchecked. Nothing on the C# side compares it with
            /// metrail_toy_indexs_size or rejects a negative value, so that bound is the caller's
            /// to keep, for example 0 to 2 when the size is 3.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_FeedToyResult_get_metrail_toy_indexs", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_metrail_toy_indexs(System.IntPtr obj, int index);
            /// <summary>
            /// The result is true only when the native call returns exactly 1. A return of 0 gives
            /// false, and so would any other value such as 2 or -1, because the test is equality
            /// with 1, not a nonzero check.
            /// </summary>
            public static bool has_toy_index(System.IntPtr obj) { return _has_toy_index(obj) == 1; }
            /// <summary>
            /// Same exact-1 test as has_toy_index.
            /// </summary>
            public static bool has_toy_level(System.IntPtr obj) { return _has_toy_level(obj) == 1; }
            /// <summary>
            /// Same exact-1 test; a nonzero value other than 1 still reads as false.
            /// </summary>
            public static bool has_toy_exp(System.IntPtr obj) { return _has_toy_exp(obj) == 1; }
        }
        /// <summary>
        /// SetDeploy has the same Create, Free, Clear, CopyFrom, Parse and Serialize set as
        /// FeedToyResult, over four int fields and one flag. The flag onekey differs from the rest:
        /// all three of its imports are private, and public bool wrappers stand in for them.
        /// </summary>
        public class SetDeploy {
            /// <summary>
            /// The returned IntPtr belongs to this class's entry points. The type system will not
            /// stop it from being passed to FeedToyResult or any other class's functions.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_SetDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_SetDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_SetDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_SetDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Same buffer rules as every Parse here: pinned or unmanaged memory, an int size and
            /// an uninterpreted int result.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Private int form; the public has_pos turns it into a bool with the exact-1 test.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_has_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_pos(System.IntPtr obj);
            /// <summary>
            /// pos goes through as a 32-bit int with no validation on this side.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_set_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_get_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_pos(System.IntPtr obj);
            /// <summary>
            /// Same private pattern; has_bind_toy is the public face.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_has_bind_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_bind_toy(System.IntPtr obj);
            /// <summary>
            /// bind_toy is an int here, and nothing on this side checks it against any other
            /// object.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_set_bind_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_bind_toy(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_get_bind_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_bind_toy(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_level(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_level(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_level(System.IntPtr obj);
            /// <summary>
            /// Private like the other has-functions of this class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_has_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_spirit(System.IntPtr obj);
            /// <summary>
            /// spirit is set as a raw int with no bounds applied in C#.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_set_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_spirit(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_get_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_spirit(System.IntPtr obj);
            /// <summary>
            /// The presence test for onekey is private, like the rest of onekey's imports, so
            /// callers reach the field only through has_onekey, set_onekey and get_onekey.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_has_onekey", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_onekey(System.IntPtr obj);
            /// <summary>
            /// Unlike the int fields, the setter is private. The only way to write onekey from
            /// outside is the bool set_onekey, which limits what it sends to 0 or 1.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_set_onekey", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern void _set_onekey(System.IntPtr obj, int val);
            /// <summary>
            /// Also private. The int read is exposed only through get_onekey, which turns it into a
            /// bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetDeploy_get_onekey", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _get_onekey(System.IntPtr obj);
            /// <summary>
            /// Exact-1 test, as for every has-wrapper in these classes.
            /// </summary>
            public static bool has_pos(System.IntPtr obj) { return _has_pos(obj) == 1; }
            public static bool has_bind_toy(System.IntPtr obj) { return _has_bind_toy(obj) == 1; }
            public static bool has_level(System.IntPtr obj) { return _has_level(obj) == 1; }
            public static bool has_spirit(System.IntPtr obj) { return _has_spirit(obj) == 1; }
            public static bool has_onekey(System.IntPtr obj) { return _has_onekey(obj) == 1; }
            /// <summary>
            /// true is sent as 1 and false as 0, so from this path the native side only ever
            /// receives those two values.
            /// </summary>
            public static void set_onekey(System.IntPtr obj, bool val) { _set_onekey(obj, val ? 1:0); }
            /// <summary>
            /// Only a native value of exactly 1 reads as true. If the native side held 2, for
            /// example, get_onekey would report false, so a round trip through set_onekey(true) and
            /// get_onekey gives true only when the native call returns 1.
            /// </summary>
            public static bool get_onekey(System.IntPtr obj) { return _get_onekey(obj) == 1; }
        }
        /// <summary>
        /// SetToy pairs an int field, index, with a nested object, toy. Nothing here writes the
        /// nested object directly; it is reached through the pointer that get_toy returns.
        /// </summary>
        public class SetToy {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_SetToy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_SetToy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_SetToy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_SetToy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Same buffer and result conventions as the other Parse bindings.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Private int form of the presence test for index.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_has_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_index(System.IntPtr obj);
            /// <summary>
            /// index is forwarded as a plain int with no range check.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_set_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_index(System.IntPtr obj);
            /// <summary>
            /// Private int presence test for toy. The public has_toy applies the exact-1 rule to
            /// it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_has_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy(System.IntPtr obj);
            /// <summary>
            /// get_toy hands back a second, untyped IntPtr instead of a value. This class declares
            /// no accessors for the nested object's own fields, so the caller must read or write it
            /// with the functions of whichever class matches that object. The IntPtr type will not
            /// flag a wrong choice.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_SetToy_get_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr get_toy(System.IntPtr obj);
            public static bool has_index(System.IntPtr obj) { return _has_index(obj) == 1; }
            /// <summary>
            /// Call this before relying on get_toy when it matters whether toy was present; the
            /// getter's signature cannot say so itself.
            /// </summary>
            public static bool has_toy(System.IntPtr obj) { return _has_toy(obj) == 1; }
        }
        /// <summary>
        /// ToySkillDeleteWhenLearn carries two int fields, toy_index and toy_skill_index. Each has
        /// the usual private has, public set and public get imports, plus the bool wrappers at the
        /// end.
        /// </summary>
        public class ToySkillDeleteWhenLearn {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_ToySkillDeleteWhenLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_ToySkillDeleteWhenLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_ToySkillDeleteWhenLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_ToySkillDeleteWhenLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Same Parse contract as elsewhere: a raw pointer, an int size and an int result left
            /// to the caller.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Private, typed int; the bool wrapper has_toy_index sits at the end of the class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_has_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_index(System.IntPtr obj);
            /// <summary>
            /// No validation is applied before the value crosses to the native side.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_set_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_get_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_index(System.IntPtr obj);
            /// <summary>
            /// Private int presence test for toy_skill_index.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_has_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_skill_index(System.IntPtr obj);
            /// <summary>
            /// toy_skill_index is written as a raw int; this side does not check that it points at
            /// anything.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_set_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_skill_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillDeleteWhenLearn_get_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_skill_index(System.IntPtr obj);
            /// <summary>
            /// True only for a native result of exactly 1.
            /// </summary>
            public static bool has_toy_index(System.IntPtr obj) { return _has_toy_index(obj) == 1; }
            /// <summary>
            /// Same exact-1 comparison.
            /// </summary>
            public static bool has_toy_skill_index(System.IntPtr obj) { return _has_toy_skill_index(obj) == 1; }
        }
        /// <summary>
        /// ToySkillIndex has the same two fields as ToySkillDeleteWhenLearn plus a third,
        /// toy_skill_id. Its functions use different entry points, so each handle should stay with
        /// the class whose Create produced it, even though IntPtr lets the compiler accept a mix.
        /// </summary>
        public class ToySkillIndex {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_ToySkillIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_ToySkillIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_ToySkillIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_ToySkillIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Parse follows the shared conventions: pinned or unmanaged input, an int size and an
            /// int result returned as is.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_has_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_index(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_set_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_get_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_index(System.IntPtr obj);
            /// <summary>
            /// Private; has_toy_skill_index is the public bool form.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_has_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_skill_index(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_set_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_skill_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_get_toy_skill_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_skill_index(System.IntPtr obj);
            /// <summary>
            /// Private int presence test for toy_skill_id.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_has_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_skill_id(System.IntPtr obj);
            /// <summary>
            /// toy_skill_id goes across as a 32-bit int with no checking here.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_set_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_skill_id(System.IntPtr obj, int val);
            /// <summary>
            /// The int return alone cannot show whether toy_skill_id was set; pair it with
            /// has_toy_skill_id.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillIndex_get_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_skill_id(System.IntPtr obj);
            public static bool has_toy_index(System.IntPtr obj) { return _has_toy_index(obj) == 1; }
            public static bool has_toy_skill_index(System.IntPtr obj) { return _has_toy_skill_index(obj) == 1; }
            /// <summary>
            /// Exact-1 test, as in every has-wrapper.
            /// </summary>
            public static bool has_toy_skill_id(System.IntPtr obj) { return _has_toy_skill_id(obj) == 1; }
        }
        /// <summary>
        /// ToySkillLearn carries toy_index and toy_skill_id as int fields, with the same lifetime
        /// and buffer functions as the other classes.
        /// </summary>
        public class ToySkillLearn {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_ToySkillLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_ToySkillLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_ToySkillLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_ToySkillLearn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Private int presence test; has_toy_index below gives the bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_has_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_index(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_set_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_get_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_index(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_has_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_skill_id(System.IntPtr obj);
            /// <summary>
            /// The id is forwarded unchanged; any range or existence rule is not enforced on the C#
            /// side.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_set_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_skill_id(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_ToySkillLearn_get_toy_skill_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_skill_id(System.IntPtr obj);
            public static bool has_toy_index(System.IntPtr obj) { return _has_toy_index(obj) == 1; }
            /// <summary>
            /// Returns true only when the native call yields exactly 1.
            /// </summary>
            public static bool has_toy_skill_id(System.IntPtr obj) { return _has_toy_skill_id(obj) == 1; }
        }
        /// <summary>
        /// UpdateToySkills combines an int field, toy_index, with a nested object, skills. As with
        /// SetToy's toy, skills has no setter here and is reached only through the IntPtr from
        /// get_skills.
        /// </summary>
        public class UpdateToySkills {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_C2SToy_UpdateToySkills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_C2SToy_UpdateToySkills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_C2SToy_UpdateToySkills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SToy_UpdateToySkills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Parse here follows the same rules as every other Parse: a pinned or unmanaged
            /// buffer, an int size and an int result for the caller to check.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_has_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_toy_index(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_set_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern void set_toy_index(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_get_toy_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern int get_toy_index(System.IntPtr obj);
            /// <summary>
            /// Private int presence test for skills; has_skills wraps it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_has_skills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            private static extern int _has_skills(System.IntPtr obj);
            /// <summary>
            /// Returns an untyped pointer to the nested object, not a copy of its contents. This
            /// class offers no functions for the object's own fields, so the caller has to use the
            /// matching class's entry points on it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_C2SToy_UpdateToySkills_get_skills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)] 
            public static extern System.IntPtr get_skills(System.IntPtr obj);
            public static bool has_toy_index(System.IntPtr obj) { return _has_toy_index(obj) == 1; }
            /// <summary>
            /// Check this before using the pointer from get_skills when absence of skills must be
            /// told apart from an empty or default object.
            /// </summary>
            public static bool has_skills(System.IntPtr obj) { return _has_skills(obj) == 1; }
        }
    }
}
