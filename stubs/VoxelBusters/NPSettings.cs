// Stand-in for the native-plugin suite (VoxelBusters): its settings (achievement ids and steps, billing products), loaded from src/Resources/NPSettings.json.
using System;
using System.IO;
using System.Text.Json;
using UnityEngine;
using VoxelBusters.NativePlugins;

namespace VoxelBusters.NativePlugins
{
	public class BillingSettings
	{
		public BillingProduct[] Products;
	}

	public class PlatformIDCollection
	{
		public string Android;

		// The game runs as its Android build (its ad controllers pick the Android ids too).
		public string GetCurrentPlatformID()
		{
			return Android;
		}
	}

	public class AchievementMetadata
	{
		public string GlobalID;
		public int NoOfSteps = 1;
		public PlatformIDCollection PlatformIDs;
	}

	public class GameServicesSettings
	{
		public AchievementMetadata[] AchievementMetadataCollection;
	}

	public static class NPSettings
	{
		class SettingsFile
		{
			public BillingSettings Billing;
			public GameServicesSettings GameServicesSettings;
		}

		static SettingsFile settings;

		static NPSettings()
		{
			EngineLoop.WorldReset += () => settings = null;
		}

		static SettingsFile Settings
		{
			get
			{
				if (settings == null)
				{
					string json = File.ReadAllText(Path.Combine(EngineLoop.DataPath, "Resources", "NPSettings.json"));
					settings = JsonSerializer.Deserialize<SettingsFile>(json, new JsonSerializerOptions { IncludeFields = true });
				}
				return settings;
			}
		}

		public static BillingSettings Billing
		{
			get { return Settings.Billing; }
		}

		public static GameServicesSettings GameServicesSettings
		{
			get { return Settings.GameServicesSettings; }
		}
	}
}

namespace VoxelBusters.Utility
{
	public static class AchievementMetadataCollectionExtensions
	{
		public static AchievementMetadata FindObjectWithGlobalID(this AchievementMetadata[] collection, string globalID)
		{
			return Array.Find(collection, metadata => metadata.GlobalID == globalID);
		}
	}
}
