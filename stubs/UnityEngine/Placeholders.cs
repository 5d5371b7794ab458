// Stand-in for what a scene or prefab would hold: no scenes are written, so a new MonoBehaviour gets
// a blank child object for each serialized Component or GameObject field that is still null, and
// for each empty slot of such an array or List (ArraySize slots when the code does not size it).
// A single collider field gets the owner's own collider (so a grid never lays its placeholder out as an
// item); an array's slots never do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Placeholders
	{
		/// <summary>How many slots an array field that the code does not size gets.</summary>
		public const int ArraySize = 5;
		static readonly List<Type> filling = new List<Type>();

		public static void Fill(MonoBehaviour mb)
		{
			Type type = mb.GetType();
			if (filling.Count > 4 || filling.Contains(type))
				return;
			filling.Add(type);
			try
			{
				foreach (FieldInfo f in Object.Fields(type))
				{
					if (!Object.IsSerialized(f))
						continue;
					Type ft = f.FieldType;
					if (ft.IsArray && Fillable(ft.GetElementType()))
					{
						var a = (Array)f.GetValue(mb) ?? Array.CreateInstance(ft.GetElementType(), ArraySize);
						for (int i = 0; i < a.Length; i++)
							if (!(a.GetValue(i) is Object o) || !o)
								a.SetValue(Make(mb, f.Name + i, ft.GetElementType()), i);
						f.SetValue(mb, a);
					}
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Fillable(ft.GetGenericArguments()[0]))
					{
						var l = (System.Collections.IList)f.GetValue(mb);
						if (l == null)
						{
							l = (System.Collections.IList)Activator.CreateInstance(ft);
							for (int i = 0; i < ArraySize; i++)
								l.Add(null);
						}
						for (int i = 0; i < l.Count; i++)
							if (!(l[i] is Object o) || !o)
								l[i] = Make(mb, f.Name + i, ft.GetGenericArguments()[0]);
						f.SetValue(mb, l);
					}
					else if (Fillable(ft) && !(f.GetValue(mb) is Object v && v))
						f.SetValue(mb, typeof(Collider).IsAssignableFrom(ft) ? mb.GetComponent(ft) ?? mb.gameObject.AddComponent(ft) : Make(mb, f.Name, ft));
				}
			}
			finally
			{
				filling.Remove(type);
			}
		}

		static bool Fillable(Type t)
		{
			if (t == typeof(GameObject) || t == typeof(Transform))
				return true;
			return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Component) && t != typeof(Behaviour)
				&& t != typeof(MonoBehaviour) && !filling.Contains(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		static Object Make(MonoBehaviour owner, string name, Type t)
		{
			var go = new GameObject(name, owner.gameObject.isAsset) { placeholder = true };
			go.transform.AttachTo(owner.transform);
			if (t == typeof(GameObject))
				return go;
			if (t == typeof(Transform))
				return go.transform;
			return go.AddComponent(t);
		}
	}
}
