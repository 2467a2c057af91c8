// Stand-in for the engine (UnityEngine): the project settings (layers, tags, 2D layer collisions), read from ProjectSettings.json in EngineLoop.DataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	internal static class ProjectSettings
	{
		private static Dictionary<string, int> s_layers;
		private static List<string> s_tags;
		private static HashSet<(int, int)> s_ignored;

		private static void Load()
		{
			if (s_layers != null)
			{
				return;
			}
			s_layers = new Dictionary<string, int>();
			s_tags = new List<string>();
			s_ignored = new HashSet<(int, int)>();
			string file = Path.Combine(EngineLoop.DataPath, "ProjectSettings.json");
			if (!File.Exists(file))
			{
				Debug.LogError("No project settings at " + file);
				return;
			}
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
			{
				JsonElement root = doc.RootElement;
				// Only layers and tags listed in the file exist here, while Unity always defines
				// its built-in ones, such as the Default layer and the Untagged tag.
				foreach (JsonProperty layer in root.GetProperty("layers").EnumerateObject())
				{
					s_layers[layer.Name] = layer.Value.GetInt32();
				}
				foreach (JsonElement tag in root.GetProperty("tags").EnumerateArray())
				{
					s_tags.Add(tag.GetString());
				}
				foreach (JsonElement pair in root.GetProperty("ignoredCollisions2D").EnumerateArray())
				{
					int a = NameToLayer(pair[0].GetString());
					int b = NameToLayer(pair[1].GetString());
					s_ignored.Add((a, b));
					s_ignored.Add((b, a));
				}
			}
		}

		internal static int NameToLayer(string name)
		{
			Load();
			int layer;
			return s_layers.TryGetValue(name, out layer) ? layer : -1;
		}

		internal static string LayerToName(int layer)
		{
			Load();
			foreach (KeyValuePair<string, int> pair in s_layers)
			{
				if (pair.Value == layer)
				{
					return pair.Key;
				}
			}
			return "";
		}

		internal static bool HasTag(string tag)
		{
			Load();
			return s_tags.Contains(tag);
		}

		internal static bool LayersCollide2D(int layerA, int layerB)
		{
			Load();
			return !s_ignored.Contains((layerA, layerB));
		}

		internal static void Clear()
		{
			s_layers = null;
		}
	}
}
