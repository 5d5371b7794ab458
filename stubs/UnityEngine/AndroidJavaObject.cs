// Stand-in for Unity's bridge to the phone's Java side: a Java class name is looked up as a C# type
// of the same full name (the Android stand-in, stubs/Android), and calls go to it by reflection.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal object target;
		internal Type type;

		internal AndroidJavaObject() { }
		public AndroidJavaObject(string className, params object[] args)
		{
			type = FindClass(className);
			target = Activator.CreateInstance(type, args);
		}
		internal static AndroidJavaObject Wrap(object o) { return o == null ? null : o as AndroidJavaObject ?? new AndroidJavaObject { target = o, type = o.GetType() }; }

		internal static Type FindClass(string className)
		{
			Type t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(x => x != null);
			if (t == null)
			{
				try { t = Assembly.Load("Android").GetType(className); } catch (System.IO.FileNotFoundException) { }
			}
			if (t == null)
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			return t;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args, false); }
		public T Call<T>(string methodName, params object[] args) { return Result<T>(Invoke(methodName, args, false)); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args, true); }
		public T CallStatic<T>(string methodName, params object[] args) { return Result<T>(Invoke(methodName, args, true)); }
		public T GetStatic<T>(string fieldName) { return Result<T>(Member(fieldName, true)); }
		public T Get<T>(string fieldName) { return Result<T>(Member(fieldName, false)); }

		object Invoke(string methodName, object[] args, bool isStatic)
		{
			args = args ?? new object[0];
			args = args.Select(a => a is AndroidJavaObject j ? j.target : a).ToArray();
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			// A method is picked by name and argument count only, so among overloads with equal
			// counts the first one found wins; Unity instead matches the Java signature built from
			// the argument types.
			MethodInfo m = type.GetMethods(flags).FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null)
				throw new Exception("java.lang.NoSuchMethodError: " + type.FullName + "." + methodName);
			try
			{
				return m.Invoke(isStatic ? null : target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		object Member(string name, bool isStatic)
		{
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			object owner = isStatic ? null : target;
			FieldInfo f = type.GetField(name, flags);
			if (f != null)
				return f.GetValue(owner);
			PropertyInfo p = type.GetProperty(name, flags);
			if (p == null)
				throw new Exception("java.lang.NoSuchFieldError: " + type.FullName + "." + name);
			return p.GetValue(owner);
		}

		static T Result<T>(object r)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)Wrap(r);
			if (r == null)
				return default(T);
			return (T)Convert.ChangeType(r, typeof(T));
		}

		/// <summary>
		/// Dispose does nothing here, whereas Unity's releases the Java object reference.
		/// </summary>
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { type = FindClass(className); }
	}
}
