/*
 * Checks that a fresh save starts with 500 gold, two unlocked heroes and fifteen levels without
 * easy stars, and that saved gold survives a world reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	[Collection("World")]
	public class SaveTests
	{
		[Fact]
		public void FreshSavesGetTheirDefaultsAndReadBackAfterAReset()
		{
			World.Reset();
			GameSaveSystem.Instance.Init();
			EngineLoop.RunSeconds(0.1f);

			Assert.Equal(500, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal(new[] { "HOT_FIRE", "IRON_TITAN" },
				GameSaveSystem.Instance.HeroesInfo.GetHeroesDictionaryData().Where(h => !h.IsLock).Select(h => h.GetSuperHeroType().ToString()));
			Assert.Equal(15, GameSaveSystem.Instance.LevelInfo.MapLevelInfoList.Count);
			Assert.All(GameSaveSystem.Instance.LevelInfo.MapLevelInfoList, level => Assert.Equal(MapLevelStarAchievement.NONE, level.GetStarByDifficulty(MapLevelDifficulty.EASY)));

			GameSaveSystem.Instance.BankInfo.GOLD -= 120;
			GameSaveSystem.Instance.BankInfo.Save();
			// Unlike World.Reset, the EngineLoop.ResetWorld call below sets no new prefs path.
			PlayerPrefs.Save();
			EngineLoop.ResetWorld();
			// Zeroing gold before Init means the later 380 (500 minus 120) must come back from the
			// prefs file.
			GameSaveSystem.Instance.BankInfo.GOLD = 0;
			GameSaveSystem.Instance.Init();
			EngineLoop.RunSeconds(0.1f);

			Assert.Equal(380, GameSaveSystem.Instance.BankInfo.GOLD);
		}
	}
}
