// Stand-in for the engine (UnityEngine): the running player - scene loads by name, quit, external URLs.
using System;

namespace UnityEngine
{
	public static class Application
	{
		// Scene index as in the build settings: the splash, the menu, the tutorial, then Level-1..Level-15.
		private static readonly string[] s_levels = BuildLevels();

		public static string loadedLevelName { get; private set; } = "";

		public static int loadedLevel { get; private set; } = -1;

		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(string name)
		{
			EngineLoop.RequestLevel(name);
		}

		// Ends the player loop; prefs are saved as on quitting.
		public static void Quit()
		{
			EngineLoop.SendToAll(Msg.OnApplicationQuit);
			PlayerPrefs.Save();
			EngineLoop.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}

		private static string[] BuildLevels()
		{
			string[] levels = new string[18];
			levels[0] = "SplashScreen";
			levels[1] = "MainMenu";
			levels[2] = "Level-Tutorial";
			for (int i = 1; i <= 15; i++)
			{
				levels[i + 2] = "Level-" + i;
			}
			return levels;
		}

		internal static void SetLevel(string name)
		{
			loadedLevelName = name;
			loadedLevel = Array.IndexOf(s_levels, name);
		}

		internal static void Reset()
		{
			loadedLevelName = "";
			loadedLevel = -1;
			targetFrameRate = -1;
		}
	}
}
