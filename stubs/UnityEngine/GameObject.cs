// Stand-in for UnityEngine.GameObject: the object tree, tags, activation and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		/// <summary>A prefab (Resources.Load): not in the scene, so its behaviours get no messages.</summary>
		internal bool isAsset;
		/// <summary>A blank child made for a field (Placeholders): a view that sets the field removes it.</summary>
		internal bool placeholder;
		/// <summary>
		/// Any string is accepted as a tag here, and FindGameObjectsWithTag with an unknown tag
		/// returns an empty array; Unity throws for tags not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, Engine.loadingAsset) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			transform = new Transform();
			transform.gameObject_ = this;
			components.Add(transform);
			if (!asset)
				all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public bool activeInHierarchy
		{
			get { return activeSelf_ && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf_)
				return;
			bool before = activeInHierarchy;
			activeSelf_ = value;
			if (before != activeInHierarchy)
				Engine.Activate(this, !before);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = AddComponentRaw(type);
			if (c is MonoBehaviour mb)
			{
				Placeholders.Fill(mb);
				if (!isAsset && activeInHierarchy)
					Engine.Wake(mb);
			}
			return c;
		}

		internal Component AddComponentRaw(Type type)
		{
			if (type == typeof(Transform))
				return transform;
			// Only m_Type0 of each RequireComponent is added here; Unity also adds m_Type1 and
			// m_Type2.
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null)
					AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject_ = this;
			components.Add(c);
			if (c is MonoBehaviour mb && !isAsset)
				Engine.behaviours.Add(mb);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(x => !((Component)(object)x).destroyed); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, includeInactive, list);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed)
					received |= Engine.Call(mb, methodName, value, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Finds an active object by name, or by path "a/b" from a root object.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in all.ToArray())
				if (!go.destroyed && go.activeInHierarchy && go.name == parts[0] && (parts.Length == 1 || go.transform.parent == null))
				{
					Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.Where(g => !g.destroyed && g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}
}
