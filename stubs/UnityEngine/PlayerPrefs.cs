// Stand-in for the engine (UnityEngine): player preferences, kept in the JSON file at PlayerPrefs.FilePath.
// Read on first use; written by Save (and on quit), as the engine does.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static string FilePath;

		private static Dictionary<string, object> s_values;

		private static Dictionary<string, object> Values
		{
			get
			{
				if (s_values == null)
				{
					s_values = new Dictionary<string, object>();
					if (FilePath != null && File.Exists(FilePath))
					{
						using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
						{
							foreach (JsonProperty p in doc.RootElement.GetProperty("int").EnumerateObject())
							{
								s_values[p.Name] = p.Value.GetInt32();
							}
							foreach (JsonProperty p in doc.RootElement.GetProperty("float").EnumerateObject())
							{
								s_values[p.Name] = p.Value.GetSingle();
							}
							foreach (JsonProperty p in doc.RootElement.GetProperty("string").EnumerateObject())
							{
								s_values[p.Name] = p.Value.GetString();
							}
						}
					}
				}
				return s_values;
			}
		}

		private static T Get<T>(string key, T defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is T found ? found : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			// With no FilePath set, nothing is written and the values last only in memory, while
			// Unity always writes them to its own platform store.
			if (FilePath == null)
			{
				return;
			}
			Dictionary<string, Dictionary<string, object>> file = new Dictionary<string, Dictionary<string, object>>
			{
				{ "int", new Dictionary<string, object>() },
				{ "float", new Dictionary<string, object>() },
				{ "string", new Dictionary<string, object>() }
			};
			foreach (KeyValuePair<string, object> pair in Values)
			{
				string kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				file[kind][pair.Key] = pair.Value;
			}
			string folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(folder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(file, new JsonSerializerOptions { WriteIndented = true }));
		}

		// The in-memory values are dropped; the next use reads the file again.
		internal static void Drop()
		{
			s_values = null;
		}
	}
}
