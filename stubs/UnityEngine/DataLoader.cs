// Stand-in for the engine (UnityEngine): builds prefabs and scenes from their JSON data: objects and
// components first, then their fields, so references work in any order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Unity reads scenes and prefabs from its own asset files and links objects by file IDs; this
	/// stub reads JSON and links objects by name paths.
	/// </summary>
	internal static class DataLoader
	{
		private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static readonly JsonDocumentOptions s_options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
		private static Dictionary<string, Type> s_types;

		private sealed class Context
		{
			public string File;
			public bool Prefab;
			public readonly List<GameObject> Roots = new List<GameObject>();
			public readonly List<KeyValuePair<Component, JsonElement>> Fields = new List<KeyValuePair<Component, JsonElement>>();
			public readonly HashSet<Component> Listed = new HashSet<Component>();
		}

		// The prefab's root, an inactive template; `built` sees it before its fields are resolved.
		internal static void LoadPrefab(string file, string name, Action<GameObject> built)
		{
			Context ctx = new Context { File = file, Prefab = true };
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), s_options))
			{
				GameObject root = Build(doc.RootElement, null, true, ctx);
				root.name = name;
				ctx.Roots.Add(root);
				built(root);
				Resolve(ctx);
			}
		}

		// The scene's root objects, then Awake and OnEnable for the active ones.
		internal static void LoadScene(string file)
		{
			Context ctx = new Context { File = file };
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), s_options))
			{
				foreach (JsonElement e in doc.RootElement.EnumerateArray())
				{
					ctx.Roots.Add(Build(e, null, false, ctx));
				}
				Resolve(ctx);
			}
			foreach (GameObject root in ctx.Roots)
			{
				if (root.activeInHierarchy)
				{
					EngineLoop.Activate(root);
				}
			}
		}

		private static GameObject Build(JsonElement e, Transform parent, bool template, Context ctx)
		{
			JsonElement v;
			GameObject go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : "GameObject", template);
			go.transform.AttachTo(parent);
			if (e.TryGetProperty("active", out v))
			{
				go.SetActiveRaw(v.GetBoolean());
			}
			if (e.TryGetProperty("tag", out v))
			{
				go.tag = v.GetString();
			}
			if (e.TryGetProperty("layer", out v))
			{
				go.layer = v.ValueKind == JsonValueKind.Number ? v.GetInt32() : LayerMask.NameToLayer(v.GetString());
				if (go.layer < 0)
				{
					Debug.LogError(ctx.File + ": no layer " + v);
					go.layer = 0;
				}
			}
			if (e.TryGetProperty("position", out v))
			{
				go.transform.m_localPosition = (Vector3)Convert(v, typeof(Vector3), ctx);
			}
			if (e.TryGetProperty("rotation", out v))
			{
				go.transform.m_localRotation = (Quaternion)Convert(v, typeof(Quaternion), ctx);
			}
			if (e.TryGetProperty("scale", out v))
			{
				go.transform.m_localScale = (Vector3)Convert(v, typeof(Vector3), ctx);
			}
			if (e.TryGetProperty("components", out v))
			{
				foreach (JsonElement c in v.EnumerateArray())
				{
					// The first "type" names the component; a later "type" sets its field of that name (Tile.type).
					string typeName = null;
					foreach (JsonProperty p in c.EnumerateObject())
					{
						if (p.Name == "type")
						{
							typeName = p.Value.GetString();
							break;
						}
					}
					Type type = FindType(typeName);
					if (type == null)
					{
						Debug.LogError(ctx.File + ": no component type " + typeName);
						continue;
					}
					Component component = type == typeof(Transform) ? go.transform : go.GetComponent(type);
					if (component == null || component.GetType() != type || ctx.Listed.Contains(component))
					{
						component = EngineLoop.AttachNew(go, type);
					}
					ctx.Listed.Add(component);
					ctx.Fields.Add(new KeyValuePair<Component, JsonElement>(component, c));
				}
			}
			if (e.TryGetProperty("children", out v))
			{
				foreach (JsonElement child in v.EnumerateArray())
				{
					Build(child, go.transform, template, ctx);
				}
			}
			return go;
		}

		private static void Resolve(Context ctx)
		{
			foreach (KeyValuePair<Component, JsonElement> pair in ctx.Fields)
			{
				bool typed = false;
				foreach (JsonProperty p in pair.Value.EnumerateObject())
				{
					if (p.Name != "type" || typed)
					{
						Set(pair.Key, p.Name, p.Value, ctx);
					}
					typed |= p.Name == "type";
				}
			}
			foreach (KeyValuePair<Component, JsonElement> pair in ctx.Fields)
			{
				Serial.Normalise(pair.Key, 0);
			}
		}

		// A field of that name (any visibility, base classes too), else a writable property.
		private static void Set(object target, string member, JsonElement value, Context ctx)
		{
			Type type = target.GetType();
			try
			{
				// Unity's serialiser fills only public fields and those marked SerializeField,
				// never properties; here a private or NonSerialized field matches too.
				for (Type t = type; t != null; t = t.BaseType)
				{
					FieldInfo f = t.GetField(member, Declared);
					if (f != null)
					{
						f.SetValue(target, Convert(value, f.FieldType, ctx));
						return;
					}
				}
				for (Type t = type; t != null; t = t.BaseType)
				{
					PropertyInfo p = t.GetProperty(member, Declared);
					if (p != null && p.CanWrite)
					{
						p.SetValue(target, Convert(value, p.PropertyType, ctx));
						return;
					}
				}
				// Unity drops data for a field a script no longer has, without any message; here
				// the unknown name is logged as an error.
				Debug.LogError(ctx.File + ": " + type.Name + " has no field " + member);
			}
			catch (Exception ex)
			{
				Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
				Debug.LogError(ctx.File + ": " + type.Name + "." + member + ": " + inner.Message);
			}
		}

		private static object Convert(JsonElement v, Type t, Context ctx)
		{
			if (v.ValueKind == JsonValueKind.Null)
			{
				return t.IsValueType ? Activator.CreateInstance(t) : null;
			}
			if (t == typeof(string))
			{
				return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			}
			if (t == typeof(bool))
			{
				return v.ValueKind == JsonValueKind.Number ? v.GetDouble() != 0 : v.GetBoolean();
			}
			if (t.IsEnum)
			{
				// A name, matched without regard to case, or a number is accepted; Unity's files
				// store an enum field as its number.
				return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
			}
			if (t.IsPrimitive)
			{
				return System.Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
			}
			if (t == typeof(Vector2))
			{
				float[] a = Floats(v, 2, 0f);
				return new Vector2(a[0], a[1]);
			}
			if (t == typeof(Vector3))
			{
				float[] a = Floats(v, 3, 0f);
				return new Vector3(a[0], a[1], a[2]);
			}
			if (t == typeof(Vector4))
			{
				float[] a = Floats(v, 4, 0f);
				return new Vector4(a[0], a[1], a[2], a[3]);
			}
			if (t == typeof(Color))
			{
				float[] a = Floats(v, 4, 1f);
				return new Color(a[0], a[1], a[2], a[3]);
			}
			if (t == typeof(Rect))
			{
				float[] a = Floats(v, 4, 0f);
				return new Rect(a[0], a[1], a[2], a[3]);
			}
			if (t == typeof(Quaternion))
			{
				// Any count of numbers but four is taken as Euler angles, with missing ones 0;
				// Unity's files store a rotation as its four components.
				float[] a = Floats(v, 3, 0f);
				return a.Length == 4 ? new Quaternion(a[0], a[1], a[2], a[3]) : Quaternion.Euler(a[0], a[1], a[2]);
			}
			if (t.IsArray || Serial.IsList(t))
			{
				Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				List<object> items = new List<object>();
				foreach (JsonElement item in v.EnumerateArray())
				{
					items.Add(Convert(item, element, ctx));
				}
				IList result = t.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < items.Count; i++)
				{
					if (t.IsArray)
					{
						result[i] = items[i];
					}
					else
					{
						result.Add(items[i]);
					}
				}
				return result;
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				return Reference(v.GetString(), t, ctx);
			}
			object plain = Serial.New(t);
			foreach (JsonProperty p in v.EnumerateObject())
			{
				Set(plain, p.Name, p.Value, ctx);
			}
			return plain;
		}

		// At least `count` numbers from an array, missing ones given `fill`.
		private static float[] Floats(JsonElement v, int count, float fill)
		{
			List<float> a = new List<float>();
			foreach (JsonElement x in v.EnumerateArray())
			{
				a.Add(x.GetSingle());
			}
			while (a.Count < count)
			{
				a.Add(fill);
			}
			return a.ToArray();
		}

		// "#A/B": an object of this file by path; "@path": a resource; else a blank art asset of that name.
		private static Object Reference(string s, Type t, Context ctx)
		{
			if (s.StartsWith("#"))
			{
				GameObject go = FindInFile(s.Substring(1), ctx);
				if (go == null)
				{
					Debug.LogError(ctx.File + ": no object " + s);
					return null;
				}
				return Pick(go, t, s, ctx);
			}
			if (s.StartsWith("@"))
			{
				Object asset = Resources.Load(s.Substring(1));
				if (asset is GameObject prefab)
				{
					return Pick(prefab, t, s, ctx);
				}
				if (!t.IsInstanceOfType(asset))
				{
					Debug.LogError(ctx.File + ": no resource " + s + " of type " + t.Name);
					return null;
				}
				return asset;
			}
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t.IsAbstract)
			{
				Debug.LogError(ctx.File + ": \"" + s + "\" is not a reference for a " + t.Name);
				return null;
			}
			Object blank = (Object)Activator.CreateInstance(t, true);
			blank.name = s;
			return blank;
		}

		private static Object Pick(GameObject go, Type t, string s, Context ctx)
		{
			if (t.IsInstanceOfType(go))
			{
				return go;
			}
			Component c = go.GetComponent(t);
			if (c == null)
			{
				Debug.LogError(ctx.File + ": " + s + " has no " + t.Name);
			}
			return c;
		}

		// In a prefab the path starts below the root ("" is the root; a leading root name is allowed);
		// in a scene its first name is a root object's.
		private static GameObject FindInFile(string path, Context ctx)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			if (ctx.Prefab)
			{
				Transform root = ctx.Roots[0].transform;
				if (path.Length == 0)
				{
					return root.gameObject;
				}
				Transform t = root.Find(path);
				if (t == null && parts[0] == root.name)
				{
					t = parts.Length == 1 ? root : root.Find(parts[1]);
				}
				return t == null ? null : t.gameObject;
			}
			foreach (GameObject go in ctx.Roots)
			{
				if (go.name == parts[0])
				{
					Transform t = parts.Length == 1 ? go.transform : go.transform.Find(parts[1]);
					if (t != null)
					{
						return t.gameObject;
					}
				}
			}
			return null;
		}

		// A component type by full name or name, over the loaded assemblies and those they reference.
		private static Type FindType(string name)
		{
			Type t;
			// Each name not yet known reruns the whole scan over the assemblies; Unity finds a
			// component's class through the script asset its data points to.
			if (s_types == null || !s_types.TryGetValue(name, out t))
			{
				ScanTypes();
				s_types.TryGetValue(name, out t);
			}
			return t;
		}

		private static void ScanTypes()
		{
			s_types = new Dictionary<string, Type>();
			List<Assembly> assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			foreach (Assembly a in assemblies.ToArray())
			{
				foreach (AssemblyName reference in a.GetReferencedAssemblies())
				{
					try
					{
						Assembly loaded = Assembly.Load(reference);
						if (!assemblies.Contains(loaded))
						{
							assemblies.Add(loaded);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			foreach (Assembly a in assemblies)
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException ex)
				{
					types = ex.Types;
				}
				foreach (Type type in types)
				{
					if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
					{
						continue;
					}
					s_types[type.FullName] = type;
					Type other;
					// On a clash of short names the global namespace's type wins.
					if (!s_types.TryGetValue(type.Name, out other) || (!string.IsNullOrEmpty(other.Namespace) && string.IsNullOrEmpty(type.Namespace)))
					{
						s_types[type.Name] = type;
					}
				}
			}
		}
	}
}
