// Stand-in for UnityEngine.Object (the Unity engine is not here): names, `== null` for destroyed
// objects, Destroy deferred to the end of the frame, Instantiate cloning a whole tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string name_ = "";

		public virtual string name { get { return name_; } set { name_ = value; } }

		public override string ToString() { return name; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object x ? this == x : o == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>Destroyed at the end of the current (or next) frame.</summary>
		public static void Destroy(Object obj) { if (!IsNull(obj)) Engine.destroyQueue.Add(obj); }
		public static void Destroy(Object obj, float t) { if (t <= 0) Destroy(obj); else Engine.timers.Add(new Engine.Timer { due = Time.time + t, run = () => Destroy(obj) }); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which keeps the object when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { }

		public static Object Instantiate(Object original) { return Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Clone(original);
			Transform t = o is GameObject g ? g.transform : (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original); }

		static Object Clone(Object original)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go)
				return CloneTree(go, null);
			if (original is Component c)
			{
				var map = new Dictionary<Object, Object>();
				CloneTree(c.gameObject, map);
				return map[c];
			}
			// A plain Object is copied field by field here, so its arrays and lists are shared
			// with the original, unlike Unity, which copies serialized fields.
			Object copy = (Object)original.MemberwiseClone();
			copy.destroyed = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Clones the tree (children, components, serialized fields); references to objects inside the
		// tree point at their clones. The clone lives in the scene: its behaviours wake up.
		static GameObject CloneTree(GameObject root, Dictionary<Object, Object> map)
		{
			map = map ?? new Dictionary<Object, Object>();
			GameObject copy = CopyObjects(root, null, map);
			copy.name = root.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component src && !(src is Transform))
					CopyFields(src, (Component)pair.Value, map);
			foreach (var pair in map)
				if (pair.Key is Transform src)
				{
					var dst = (Transform)pair.Value;
					dst.localPosition = src.localPosition; dst.localRotation = src.localRotation; dst.localScale = src.localScale;
				}
			if (copy.activeInHierarchy)
				Engine.Activate(copy, true);
			return copy;
		}

		static GameObject CopyObjects(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var dst = new GameObject(src.name, false);
			dst.tag = src.tag;
			dst.activeSelf_ = src.activeSelf;
			dst.layer = src.layer;
			map[src] = dst;
			map[src.transform] = dst.transform;
			if (parent != null)
				dst.transform.AttachTo(parent);
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed)
					map[c] = dst.AddComponentRaw(c.GetType());
			foreach (Transform child in src.transform.children.ToArray())
				CopyObjects(child.gameObject, dst.transform, map);
			return dst;
		}

		internal static bool IsSerialized(FieldInfo f)
		{
			return !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized
				&& (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
		}

		internal static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour b)
				((Behaviour)dst).enabled_ = b.enabled_;
			foreach (FieldInfo f in Fields(src.GetType()))
				if (IsSerialized(f))
					f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o)
				return map.TryGetValue(o, out Object c) ? c : o;
			if (v is Array a && (typeof(Object).IsAssignableFrom(a.GetType().GetElementType()) || !a.GetType().GetElementType().IsValueType))
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (v is Array va)
				return va.Clone();
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l)
					copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public readonly Type m_Type0; public RequireComponent(Type type) { m_Type0 = type; } }

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
