// Stand-in for UnityEngine.Component, Transform, Behaviour and the small built-in components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObject_;
		public GameObject gameObject { get { return gameObject_; } }
		public Transform transform { get { return gameObject_.transform; } }
		public override string name { get { return gameObject_.name; } set { gameObject_.name = value; } }
		public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject_.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject_.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject_.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject_.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { gameObject_.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject_.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject_.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject_.SendMessage(methodName, value, options); }
	}

	public class Transform : Component, IEnumerable
	{
		private Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parent_; } set { SetParent(value); } }
		public Transform root { get { return parent_ == null ? this : parent_.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public int GetChildCount() { return children.Count; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Vector3 position
		{
			// World position is just the sum of local positions up the chain, ignoring parent
			// rotation and scale, which Unity applies.
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}
		/// <summary>
		/// World rotation is the local rotation here; Unity combines it with every parent's
		/// rotation.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 eulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parent_)
				return;
			Vector3 world = position;
			bool before = gameObject.activeInHierarchy;
			AttachTo(p);
			if (worldPositionStays)
				position = world;
			if (before != gameObject.activeInHierarchy)
				Engine.Activate(gameObject, !before);
		}

		internal void AttachTo(Transform p)
		{
			if (parent_ != null)
				parent_.children.Remove(this);
			parent_ = p;
			if (p != null)
				p.children.Add(this);
		}

		/// <summary>Finds a child by name, or by path "a/b".</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}
	}

	public class Behaviour : Component
	{
		internal bool enabled_ = true;
		public bool enabled
		{
			get { return enabled_; }
			set
			{
				if (value == enabled_)
					return;
				enabled_ = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy && !destroyed)
					Engine.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { public Vector3 center; public Vector3 size; }
	public class Camera : Behaviour
	{
		public int cullingMask = -1;
		/// <summary>
		/// Picks the first camera on a MainCamera-tagged object without checking that the camera is
		/// enabled; Unity returns only an enabled one.
		/// </summary>
		public static Camera main { get { return GameObject.all.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.gameObject.tag == "MainCamera"); } }
		public static Camera mainCamera { get { return main; } }
	}
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only raises isPlaying, which stays true until Pause or Stop; in Unity it turns
		/// false once the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}
}
