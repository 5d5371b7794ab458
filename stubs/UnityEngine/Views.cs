// Stand-in for what a prefab holds beyond blank placeholders (no prefabs are written): the plain-text
// view Resources/<path>.prefab, applied by Resources.Load to the blank prefab. One line an object:
//   PATH [Component ...] [field=VALUE ...]     # a comment
// PATH: child names from the prefab's root joined by '/' ('.' is the root), created when missing.
// Each Component (a namespace's by its full name) is added to that object; each field is a serialized field of one of its components.
// VALUE: a number, true/false, "text", a PATH (that object, or its component of the field's type) or
// [VALUE,VALUE,...] (an array or List, sized by it). active=false starts the object hidden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	static class Views
	{
		/// <summary>The nearest folder Resources above the program.</summary>
		static string Folder()
		{
			for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Resources")))
					return Path.Combine(d.FullName, "Resources");
			return null;
		}

		public static void Apply(GameObject root, string path)
		{
			string folder = Folder();
			string file = folder == null ? null : Path.Combine(folder, path + ".prefab");
			if (file == null || !File.Exists(file))
				return;
			var lines = new List<(GameObject go, List<string> sets)>();
			foreach (string raw in File.ReadAllLines(file))
			{
				List<string> tokens = Split(raw);
				if (tokens.Count == 0)
					continue;
				GameObject go = Object(root, tokens[0], true);
				var sets = new List<string>();
				foreach (string t in tokens.Skip(1))
					if (t.Contains('='))
						sets.Add(t);
					else
						go.AddComponent(Resources.FindType(t) ?? throw new Exception(file + ": no component " + t));
				lines.Add((go, sets));
			}
			// references are set once every object of the view is there
			foreach (var (go, sets) in lines)
				foreach (string s in sets)
				{
					string name = s.Substring(0, s.IndexOf('=')), value = s.Substring(s.IndexOf('=') + 1);
					if (name == "active")
					{
						go.activeSelf_ = value == "true";
						continue;
					}
					Component owner = go.components.FirstOrDefault(c => Field(c, name) != null)
						?? throw new Exception(file + ": " + go.name + " has no field " + name);
					FieldInfo f = Field(owner, name);
					object old = f.GetValue(owner);
					f.SetValue(owner, Value(root, f.FieldType, value));
					// a placeholder that the view replaces goes (a field's, or an array's or List's slot's)
					var kept = Objects(f.GetValue(owner)).ToList();
					foreach (Object o in Objects(old))
						if (o && Go(o).placeholder && !kept.Contains(o))
							Engine.DestroyNow(Go(o));
				}
		}

		static GameObject Go(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		static IEnumerable<Object> Objects(object v)
		{
			return v is Object o ? new[] { o } : v is IEnumerable e && !(v is string) ? e.OfType<Object>() : Enumerable.Empty<Object>();
		}

		static FieldInfo Field(Component c, string name)
		{
			return UnityEngine.Object.Fields(c.GetType()).FirstOrDefault(f => f.Name == name && UnityEngine.Object.IsSerialized(f));
		}

		static GameObject Object(GameObject root, string path, bool create)
		{
			Transform t = root.transform;
			if (path != ".")
				foreach (string part in path.Split('/'))
				{
					Transform next = t.Find(part);
					if (next == null)
					{
						if (!create)
							throw new Exception(root.name + ": no object " + path);
						next = new GameObject(part, true).transform;
						next.AttachTo(t);
					}
					t = next;
				}
			return t.gameObject;
		}

		static object Value(GameObject root, Type type, string v)
		{
			if (v.StartsWith("["))
			{
				string[] items = Split(v.Substring(1, v.Length - 2), ',').ToArray();
				Type e = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				if (type.IsArray)
				{
					Array a = Array.CreateInstance(e, items.Length);
					for (int i = 0; i < items.Length; i++)
						a.SetValue(Value(root, e, items[i]), i);
					return a;
				}
				var l = (IList)Activator.CreateInstance(type);
				foreach (string i in items)
					l.Add(Value(root, e, i));
				return l;
			}
			if (v.StartsWith("\""))
				return v.Substring(1, v.Length - 2);
			if (typeof(Object).IsAssignableFrom(type))
			{
				GameObject go = Object(root, v, false);
				if (type.IsAssignableFrom(typeof(GameObject)))
					return go;
				return go.GetComponent(type) ?? throw new Exception(root.name + ": " + v + " has no " + type.Name);
			}
			return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
		}

		/// <summary>Splits at the separator outside quotes and brackets; '#' outside quotes ends the line.</summary>
		static List<string> Split(string line, char sep = ' ')
		{
			var parts = new List<string>();
			var cur = new StringBuilder();
			bool quoted = false;
			int depth = 0;
			foreach (char c in line)
			{
				if (c == '"')
					quoted = !quoted;
				else if (!quoted && c == '#')
					break;
				else if (!quoted && c == '[')
					depth++;
				else if (!quoted && c == ']')
					depth--;
				if (!quoted && depth == 0 && (c == sep || (sep == ' ' && c == '\t')))
				{
					if (cur.Length > 0)
						parts.Add(cur.ToString());
					cur.Clear();
				}
				else
					cur.Append(c);
			}
			if (cur.Length > 0)
				parts.Add(cur.ToString());
			return parts;
		}
	}
}
