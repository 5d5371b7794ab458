// Stand-in for the Unity player's frame loop. The host and the tests call Engine.Tick() once a frame:
// Start, Update, Invoke timers, coroutines, LateUpdate, then the deferred Destroy calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer { public float due, repeat; public MonoBehaviour owner; public string method; public Action run; }

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static bool loadingAsset;

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Tick(float dt = 1f / 30f)
		{
			Time.frameCount++;
			// Every frame reports the fixed dt passed in, not the measured elapsed time that
			// Unity's deltaTime gives.
			Time.deltaTime = dt;
			Time.time += dt;
			Input.BeginFrame();
			foreach (MonoBehaviour mb in Live())
				if (!mb.started)
				{
					mb.started = true;
					Call(mb, "Start", null, false);
				}
			foreach (MonoBehaviour mb in Live())
				if (mb.started)
					Call(mb, "Update", null, false);
			foreach (Timer t in timers.ToArray())
				if (t.due <= Time.time && timers.Contains(t))
				{
					if (t.repeat > 0)
						t.due += t.repeat;
					else
						timers.Remove(t);
					if (t.run != null)
						t.run();
					else if (t.owner && t.owner.gameObject.activeInHierarchy)
						Call(t.owner, t.method, null, true);
				}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.coroutines.Count > 0)
				{
					foreach (Coroutine co in mb.coroutines.ToArray())
						if (!co.Step())
							mb.coroutines.Remove(co);
				}
			foreach (MonoBehaviour mb in Live())
				if (mb.started)
					Call(mb, "LateUpdate", null, false);
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(o);
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames for the given seconds of game time.</summary>
		public static void Run(float seconds, float dt = 1f / 30f)
		{
			for (float t = 0; t < seconds; t += dt)
				Tick(dt);
		}

		/// <summary>Destroys every object and starts the clock again (between tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			GameObject.all.Clear();
			behaviours.Clear();
			destroyQueue.Clear();
			timers.Clear();
			Resources.cache.Clear();
			Time.time = 0;
			Time.frameCount = 0;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return behaviours.ToArray().Where(mb => !mb.destroyed && mb.awoken && mb.enabled_ && mb.gameObject.activeInHierarchy);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake", null, false);
			}
			if (mb.enabled_ && !mb.destroyed && mb.gameObject.activeInHierarchy)
				Call(mb, "OnEnable", null, false);
		}

		/// <summary>The tree under go has just become active (or inactive) in the hierarchy.</summary>
		internal static void Activate(GameObject go, bool active)
		{
			if (go.isAsset)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed)
				{
					if (active)
						Wake(mb);
					else if (mb.awoken && mb.enabled_)
					{
						Call(mb, "OnDisable", null, false);
						mb.StopAllCoroutines();
					}
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf_)
					Activate(child.gameObject, active);
		}

		internal static void DestroyNow(Object o)
		{
			if (!o)
				return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour)
						DestroyComponent(c, active);
				go.transform.AttachTo(null);
				go.destroyed = true;
				go.transform.destroyed = true;
				GameObject.all.Remove(go);
			}
			else if (o is Component c && !(c is Transform))
			{
				DestroyComponent(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
			else if (o is Transform t)
				DestroyNow(t.gameObject);
			else
				o.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c is MonoBehaviour mb && mb.awoken)
			{
				if (active && mb.enabled_)
					Call(mb, "OnDisable", null, false);
				mb.StopAllCoroutines();
				timers.RemoveAll(t => t.owner == mb);
				c.destroyed = true;
				Call(mb, "OnDestroy", null, false);
			}
			c.destroyed = true;
			if (c is MonoBehaviour b)
				behaviours.Remove(b);
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, object value)
		{
			foreach (int n in value == null ? new[] { 0, 1 } : new[] { 1, 0 })
			{
				var key = (type, name, n);
				if (!methods.TryGetValue(key, out MethodInfo m))
				{
					for (Type t = type; t != null && m == null; t = t.BaseType)
						m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
							.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == n);
					methods[key] = m;
				}
				if (m != null && (n == 0 || value == null && !m.GetParameters()[0].ParameterType.IsValueType || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
					return m;
			}
			return null;
		}

		/// <summary>Calls a message method by name, as Unity does; false when the behaviour has none.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object value, bool withValue)
		{
			MethodInfo m = Find(mb.GetType(), name, withValue ? value : null);
			if (m == null)
				return false;
			object result;
			try
			{
				result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return true;
			}
			// Any message method that returns IEnumerator is started as a coroutine here, Update
			// and LateUpdate included; Unity allows this for Start but rejects Update as a
			// coroutine.
			if (result is System.Collections.IEnumerator routine)
				mb.StartCoroutine(routine);
			return true;
		}
	}
}
