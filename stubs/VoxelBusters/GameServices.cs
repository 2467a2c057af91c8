// Stand-in for the native-plugin suite (VoxelBusters): game services. A local player whose sign-in succeeds; reported achievement progress is kept in the player preferences across runs and "shown" by printing it.
using System;
using System.Globalization;
using UnityEngine;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins
{
	public class User
	{
		public string Identifier = "local-player";
	}

	public class LocalUser : User
	{
		bool authenticated;

		public bool IsAuthenticated
		{
			get { return authenticated; }
		}

		public void Authenticate(Action<bool, string> onCompletion)
		{
			authenticated = true;
			Console.WriteLine("GameServices: " + Identifier + " signed in");
			onCompletion(true, null);
		}

		public void SignOut(Action<bool, string> onCompletion)
		{
			authenticated = false;
			Console.WriteLine("GameServices: " + Identifier + " signed out");
			onCompletion(true, null);
		}
	}

	public class Achievement
	{
		public string GlobalIdentifier;
		public double PercentageCompleted;
	}

	public class GameServices
	{
		readonly LocalUser localUser = new LocalUser();
		const string ProgressKeyPrefix = "GameServices.AchievementProgress.";

		public LocalUser LocalUser
		{
			get { return localUser; }
		}

		public bool IsAvailable()
		{
			return true;
		}

		public int GetNoOfStepsForCompletingAchievement(string globalID)
		{
			return NPSettings.GameServicesSettings.AchievementMetadataCollection.FindObjectWithGlobalID(globalID).NoOfSteps;
		}

		/// <summary>Keeps the highest progress reported for each id, capped at 100 percent, as a game service does; saved at once.</summary>
		public void ReportProgressWithGlobalID(string globalID, double percent, Action<bool, string> onCompletion)
		{
			if (!localUser.IsAuthenticated)
			{
				onCompletion(false, "The local user is not signed in.");
				return;
			}
			float progress = Math.Max(PlayerPrefs.GetFloat(ProgressKeyPrefix + globalID), (float)Math.Min(100.0, percent));
			PlayerPrefs.SetFloat(ProgressKeyPrefix + globalID, progress);
			PlayerPrefs.Save();
			Console.WriteLine("GameServices: achievement " + globalID + " progress " + FormatPercent(progress));
			onCompletion(true, null);
		}

		public void ShowAchievementsUI(Action<string> onCompletion)
		{
			Console.WriteLine("Achievements:");
			foreach (AchievementMetadata metadata in NPSettings.GameServicesSettings.AchievementMetadataCollection)
			{
				double percent = PlayerPrefs.GetFloat(ProgressKeyPrefix + metadata.GlobalID);
				int steps = (int)Math.Round(percent / 100.0 * metadata.NoOfSteps);
				Console.WriteLine("  " + metadata.GlobalID + ": " + FormatPercent(percent) + " (" + steps + "/" + metadata.NoOfSteps + ")" + (percent >= 100.0 ? " unlocked" : ""));
			}
			onCompletion(null);
		}

		static string FormatPercent(double percent)
		{
			return percent.ToString("0.#", CultureInfo.InvariantCulture) + "%";
		}
	}
}
