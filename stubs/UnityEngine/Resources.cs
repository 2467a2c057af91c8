// Stand-in for the engine (UnityEngine): assets loaded by path from <DataPath>/Resources - a prefab from
// <path>.json (built once as an inactive template outside every scene), a text asset from <path>.txt.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		private string m_text;

		public TextAsset()
		{
		}

		public TextAsset(string text)
		{
			m_text = text;
		}

		public string text { get { return m_text; } }
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object found;
			if (s_loaded.TryGetValue(path, out found))
			{
				return found;
			}
			string file = Path.Combine(EngineLoop.DataPath, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".json"))
			{
				// Cached before its fields are resolved, so references back to it work.
				try
				{
					DataLoader.LoadPrefab(file + ".json", name, root => s_loaded[path] = root);
				}
				catch (System.Text.Json.JsonException e)
				{
					Debug.LogError(file + ".json: " + e.Message);
				}
				return s_loaded.TryGetValue(path, out found) ? found : null;
			}
			if (File.Exists(file + ".txt"))
			{
				TextAsset asset = new TextAsset(File.ReadAllText(file + ".txt"));
				asset.name = name;
				s_loaded[path] = asset;
				return asset;
			}
			return null;
		}

		// A prefab gives its root object, or the root's component when the type is a component type.
		public static Object Load(string path, Type type)
		{
			Object found = Load(path);
			if (found is GameObject go && !type.IsInstanceOfType(go))
			{
				return go.GetComponent(type);
			}
			return type.IsInstanceOfType(found) ? found : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		internal static void Clear()
		{
			foreach (Object o in s_loaded.Values)
			{
				if (o is GameObject go)
				{
					EngineLoop.DestroyNow(go);
				}
				o.m_destroyed = true;
			}
			s_loaded.Clear();
		}
	}
}
