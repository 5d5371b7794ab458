public partial class Proto
{
    /// <summary>
    /// Binds a native list object that holds two repeated fields, a list of 32-bit integers reached
    /// through the index_* functions and a list of nested elements reached through the toy_*
    /// functions. The class has no fields and no instances. Every member is static, and the native
    /// object lives outside the managed heap, referenced only by the IntPtr handle the caller
    /// passes as obj.
    /// </summary>
    public class ToyArray
    {
        /// <summary>
        /// Imports from "libproto" are resolved on first call, with the runtime adding the
        /// platform's usual prefix and suffix to the name. A missing library raises
        /// DllNotFoundException and a missing export raises EntryPointNotFoundException at that
        /// call, not at startup. Cdecl must match how the native export was built, or the stack is
        /// corrupted after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToyArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        /// <summary>
        /// The handle is a plain IntPtr value, so the managed side has no record of whether it has
        /// already been passed here. Copies held elsewhere keep the same address after this call,
        /// and nothing guards against using them again.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToyArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// Takes the existing handle and returns nothing, so the object keeps its address. Callers
        /// that hold the handle need no update after clearing it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToyArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        /// <summary>
        /// Both arguments are untyped IntPtr values, so a handle belonging to another class here
        /// (for example a ToyData handle) compiles without complaint. Only the native side can
        /// notice the mismatch.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToyArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must point to at least size bytes that stay valid and unmoved for the whole call.
        /// Typical sources are Marshal.AllocHGlobal, or a byte array pinned with fixed or GCHandle.
        /// The int result is passed back unchanged and is not checked here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// size is the capacity of the memory at buf, under the same pinning rule as Parse. The
        /// returned int comes straight from the native function with no interpretation on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Returns the element count of the integer list. It is the bound a caller has for
        /// get_index, since get_index itself does no checking.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_size_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int index_size(System.IntPtr obj);
        /// <summary>
        /// Appends one 32-bit value. Nothing is returned, so the caller learns the new count only
        /// by calling index_size again.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_add_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void add_index(System.IntPtr obj, int val);
        /// <summary>
        /// The index goes straight to the native function with no managed range check. Staying
        /// inside the count reported by index_size is the caller's job.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_index(System.IntPtr obj, int index);
        /// <summary>
        /// Returns the element count of the nested list. It is the bound to use with get_toy.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_size_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int toy_size(System.IntPtr obj);
        /// <summary>
        /// Takes no value and returns a handle instead. The new element is created on the native
        /// side, and the caller fills it in through the returned pointer with the matching setters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_add_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr add_toy(System.IntPtr obj);
        /// <summary>
        /// Like get_index, no range check happens before the call, and the returned IntPtr carries
        /// no type information.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyArray_get_toy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr get_toy(System.IntPtr obj, int index);
    }
    /// <summary>
    /// Binds a native record with scalar fields sn, ref_id, exp, level, starlevel and bind_deploy,
    /// a text field name, and a nested skills object. Each field has a private presence query
    /// wrapped by a public bool method further down, plus getter and setter externs.
    /// </summary>
    public class ToyData
    {
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToyData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToyData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToyData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToyData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// The presence queries are imported as returning int and kept private. The public wrappers
        /// can then turn the value into bool by comparing it with 1, rather than relying on the
        /// default bool marshalling, which would treat any non-zero value as true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_sn(System.IntPtr obj);
        /// <summary>
        /// sn is the only field in this record passed as a 64-bit long. The other numeric fields
        /// cross as 32-bit int, so switching sn's type would change the native signature being
        /// called.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_sn(System.IntPtr obj, long val);
        /// <summary>
        /// Returns the 64-bit value as is. Whether it is set can only be learned through has_sn.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  long get_sn(System.IntPtr obj);

        /// <summary>
        /// Same private int query as _has_sn, wrapped by has_ref_id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_ref_id(System.IntPtr obj);
        /// <summary>
        /// Takes a 32-bit int. ToySkillData has its own ref_id binding with a separate entry point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_ref_id(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_ref_id(System.IntPtr obj);

        /// <summary>
        /// Wrapped by has_name. get_name below does not call it, so reading name does not first
        /// check that it is present.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_name(System.IntPtr obj);
        /// <summary>
        /// MarshalAs LPWStr sends the string as a null-terminated UTF-16 buffer for the duration of
        /// the call. get_name reads the field back as a pointer plus a byte length decoded as
        /// UTF-8.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);
        /// <summary>
        /// Returns a pointer to the text and writes its length in bytes through the ref parameter.
        /// It is private because get_name is the only caller, and that method turns the pair into a
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);

        /// <summary>
        /// Wrapped by has_exp below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_exp(System.IntPtr obj);
        /// <summary>
        /// exp is a 32-bit int here. ToySkillData also has an exp field bound to a different entry
        /// point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_exp(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_exp(System.IntPtr obj);

        /// <summary>
        /// Wrapped by has_level. ToyDeploy and ToySkillData each bind their own level with separate
        /// exports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_level(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_level(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_level(System.IntPtr obj);

        /// <summary>
        /// Wrapped by has_starlevel below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_starlevel", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_starlevel(System.IntPtr obj);
        /// <summary>
        /// Passes a 32-bit int with no managed validation of its range.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_starlevel", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_starlevel(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_starlevel", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_starlevel(System.IntPtr obj);

        /// <summary>
        /// skills has a presence query and a getter but no setter. It is changed by editing the
        /// object whose handle get_skills returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_skills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_skills(System.IntPtr obj);
        /// <summary>
        /// Returns a handle to the nested object rather than a copy of its data. Edits made through
        /// that handle go straight to this record's native state.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_skills", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr get_skills(System.IntPtr obj);

        /// <summary>
        /// Wrapped by has_bind_deploy below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_has_bind_deploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_bind_deploy(System.IntPtr obj);
        /// <summary>
        /// Passes a 32-bit int with no managed validation of its range.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_set_bind_deploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_bind_deploy(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyData_get_bind_deploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_bind_deploy(System.IntPtr obj);

        /// <summary>
        /// Only an exact 1 from the native query counts as present. A return of 0, 2 or -1 all give
        /// false.
        /// </summary>
        public static bool has_sn(System.IntPtr obj)
        {
            return _has_sn(obj) == 1;
        }
        /// <summary>
        /// Same exact-1 rule as has_sn.
        /// </summary>
        public static bool has_ref_id(System.IntPtr obj)
        {
            return _has_ref_id(obj) == 1;
        }
        /// <summary>
        /// Same exact-1 rule. get_name does not consult it.
        /// </summary>
        public static bool has_name(System.IntPtr obj)
        {
            return _has_name(obj) == 1;
        }
        /// <summary>
        /// Reads the text field in three steps: it asks the native side for a pointer and byte
        /// length, copies that many bytes into a managed array, then decodes them as UTF-8. The
        /// copy happens before decoding, so the returned string does not depend on the native
        /// buffer staying alive after this call.
        /// </summary>
        public static string get_name(System.IntPtr obj) 
        {
            // len must be definitely assigned before it can be passed by ref. The native call
            // overwrites this 0 with the real byte count.
            int len = 0;
            // _get_name has to run before the array is sized, because it is the call that fills
            // len.
            var ptr = _get_name(obj, ref len);
            // A negative len makes the array creation throw OverflowException. A zero len gives an
            // empty array, which decodes to an empty string.
            byte[] bytes = new byte[len];
            // Copies exactly len bytes from the native pointer, so len must not exceed what is
            // readable there.
            System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, len);
            // len counts bytes, not characters. For example, five bytes holding "caf" followed by
            // the two-byte UTF-8 form of é decode to a four-character string.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Same exact-1 rule as the other presence wrappers.
        /// </summary>
        public static bool has_exp(System.IntPtr obj)
        {
            return _has_exp(obj) == 1;
        }
        /// <summary>
        /// Same exact-1 rule as the other presence wrappers.
        /// </summary>
        public static bool has_level(System.IntPtr obj)
        {
            return _has_level(obj) == 1;
        }
        /// <summary>
        /// Same exact-1 rule as the other presence wrappers.
        /// </summary>
        public static bool has_starlevel(System.IntPtr obj)
        {
            return _has_starlevel(obj) == 1;
        }
        /// <summary>
        /// Reports presence of the nested object. get_skills does not check it before returning a
        /// handle.
        /// </summary>
        public static bool has_skills(System.IntPtr obj)
        {
            return _has_skills(obj) == 1;
        }
        /// <summary>
        /// Same exact-1 rule as the other presence wrappers.
        /// </summary>
        public static bool has_bind_deploy(System.IntPtr obj)
        {
            return _has_bind_deploy(obj) == 1;
        }
    }
    /// <summary>
    /// Binds a native record with three 32-bit fields: pos, level and spirit. It has the same
    /// lifecycle and buffer functions as the other classes, and a private int presence query for
    /// each field wrapped by a public bool method.
    /// </summary>
    public class ToyDeploy
    {
        /// <summary>
        /// Same library loading and calling-convention rules as ToyArray.Create.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToyDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        /// <summary>
        /// Releasing is left to the caller. Copies of the handle keep their address after this
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToyDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// The handle stays the same across a clear, so holders of it need no update.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToyDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        /// <summary>
        /// Argument types are unchecked IntPtr values, so only the native side can detect a handle
        /// of the wrong class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToyDeploy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must reference size bytes that stay pinned for the call. The int result is returned
        /// without interpretation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// size is the capacity at buf. The int result passes through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Private int query, turned into bool by has_pos comparing it with 1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_has_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_pos(System.IntPtr obj);
        /// <summary>
        /// Passes a 32-bit int with no managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_set_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_pos(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_get_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_pos(System.IntPtr obj);

        /// <summary>
        /// Separate export from the level bindings in ToyData and ToySkillData.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_level(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_level(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_level(System.IntPtr obj);

        /// <summary>
        /// Private int query, wrapped by has_spirit below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_has_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_spirit(System.IntPtr obj);
        /// <summary>
        /// Passes a 32-bit int with no managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_set_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_spirit(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeploy_get_spirit", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_spirit(System.IntPtr obj);

        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_pos(System.IntPtr obj)
        {
            return _has_pos(obj) == 1;
        }
        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_level(System.IntPtr obj)
        {
            return _has_level(obj) == 1;
        }
        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_spirit(System.IntPtr obj)
        {
            return _has_spirit(obj) == 1;
        }
    }
    /// <summary>
    /// Binds a native list that holds a single repeated field of nested elements reached through
    /// the deploys_* functions. Unlike ToyArray and ToySkillArray, it has no integer list.
    /// </summary>
    public class ToyDeployArray
    {
        /// <summary>
        /// Same library loading and calling-convention rules as ToyArray.Create.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToyDeployArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToyDeployArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// Empties the object in place under the same handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToyDeployArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToyDeployArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must stay pinned and hold at least size bytes during the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeployArray_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// size is the capacity at buf. The int result is returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeployArray_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Count to use as the bound for get_deploys.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeployArray_size_deploys", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int deploys_size(System.IntPtr obj);
        /// <summary>
        /// Creates the element natively and returns its handle for the caller to fill in, as
        /// add_toy does.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeployArray_add_deploys", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr add_deploys(System.IntPtr obj);
        /// <summary>
        /// No managed range check is applied to index before the native call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToyDeployArray_get_deploys", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr get_deploys(System.IntPtr obj, int index);
    }
    /// <summary>
    /// Has the same shape as ToyArray: a 32-bit integer list through index_* and a list of nested
    /// elements through skill_*. Each is bound to its own ToySkillArray exports.
    /// </summary>
    public class ToySkillArray
    {
        /// <summary>
        /// Same library loading and calling-convention rules as ToyArray.Create.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToySkillArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToySkillArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToySkillArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToySkillArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must stay pinned and hold at least size bytes during the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// size is the capacity at buf. The int result passes through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Bound for get_index on this class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_size_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int index_size(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_add_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void add_index(System.IntPtr obj, int val);
        /// <summary>
        /// The index is forwarded without a managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_index(System.IntPtr obj, int index);
        /// <summary>
        /// Bound for get_skill.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_size_skill", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int skill_size(System.IntPtr obj);
        /// <summary>
        /// Returns a handle to a newly added element rather than taking a value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_add_skill", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr add_skill(System.IntPtr obj);
        /// <summary>
        /// The index is forwarded unchecked, and the IntPtr result carries no type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillArray_get_skill", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr get_skill(System.IntPtr obj, int index);
    }
    /// <summary>
    /// Binds a native record with three 32-bit fields: ref_id, level and exp. It follows the same
    /// pattern of a private int presence query plus a public exact-1 bool wrapper for each field.
    /// </summary>
    public class ToySkillData
    {
        /// <summary>
        /// Same library loading and calling-convention rules as ToyArray.Create.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ToySkillData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ToySkillData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ToySkillData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ToySkillData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must stay pinned and hold at least size bytes during the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Separate export from ToyData's ref_id query, though the name matches.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_has_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_ref_id(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_set_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_ref_id(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_get_ref_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_ref_id(System.IntPtr obj);

        /// <summary>
        /// Private int query, wrapped by has_level below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_level(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_level(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_level(System.IntPtr obj);

        /// <summary>
        /// Private int query, wrapped by has_exp below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_has_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_exp(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_set_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_exp(System.IntPtr obj, int val);
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ToySkillData_get_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  int get_exp(System.IntPtr obj);

        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_ref_id(System.IntPtr obj)
        {
            return _has_ref_id(obj) == 1;
        }
        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_level(System.IntPtr obj)
        {
            return _has_level(obj) == 1;
        }
        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_exp(System.IntPtr obj)
        {
            return _has_exp(obj) == 1;
        }
    }
    public partial class TreasuryMessage
    {
        /// <summary>
        /// Declared partial, so other members of TreasuryMessage, including the Type enum used
        /// below, can live in other declarations of the class. The functions here follow the same
        /// handle-based pattern as the classes above.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_TreasuryMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_TreasuryMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_TreasuryMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_TreasuryMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must stay pinned and hold at least size bytes during the call. The int result is
        /// returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// size is the capacity at buf. The int result passes through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Private int query, wrapped by has_type below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_has_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_type(System.IntPtr obj);
        /// <summary>
        /// The enum crosses the native boundary as its underlying integral type. Its member values
        /// therefore have to match the numbering the native side uses, and changing its underlying
        /// type changes the call's signature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_set_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  void set_type(System.IntPtr obj, TreasuryMessage.Type val);
        /// <summary>
        /// The returned integer is cast to TreasuryMessage.Type without any check that it names a
        /// defined member.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  TreasuryMessage.Type get_type(System.IntPtr obj);

        /// <summary>
        /// Private int query, wrapped by has_details below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_has_details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_details(System.IntPtr obj);
        /// <summary>
        /// details has no setter. It is edited through the handle returned here, and get_details
        /// does not check has_details first.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_TreasuryMessage_get_details", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern  System.IntPtr get_details(System.IntPtr obj);

        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_type(System.IntPtr obj)
        {
            return _has_type(obj) == 1;
        }
        /// <summary>
        /// Only a native return of exactly 1 gives true.
        /// </summary>
        public static bool has_details(System.IntPtr obj)
        {
            return _has_details(obj) == 1;
        }
    }
}
