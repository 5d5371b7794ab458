// Stand-in for UnityEngine.Resources: no prefabs are written, so Resources.Load("a/b/Name") gives a
// blank placeholder prefab: a GameObject named Name carrying the game's MonoBehaviour of that name,
// with the view Resources/a/b/Name.prefab applied when there is one (Views).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (cache.TryGetValue(path, out Object o) && o)
				return o;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			Engine.loadingAsset = true;
			try
			{
				var go = new GameObject(name);
				Type t = FindBehaviour(name);
				if (t != null)
					go.AddComponent(t);
				Views.Apply(go, path);
				return cache[path] = go;
			}
			finally
			{
				Engine.loadingAsset = false;
			}
		}
		public static Object Load(string path, Type type) { return Load(path); }
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		internal static Type FindBehaviour(string name)
		{
			Type t = FindType(name);
			return t != null && t.Namespace == null && typeof(MonoBehaviour).IsAssignableFrom(t) ? t : null;
		}

		/// <summary>A component type by name: the game's or NGUI's; one of another namespace by its full name (Client.TipControl).</summary>
		internal static Type FindType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
				.FirstOrDefault(t => t.FullName == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}
	}

	public class TextAsset : Object
	{
		public string text = "";
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
	}
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { public Shader shader; }
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
