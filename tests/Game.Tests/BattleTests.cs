using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	[Collection("World")]
	public class BattleTests
	{
		// From the main menu, what the level popup's fight does: the level and difficulty are
		// picked, then the battle loads behind the screen transition.
		private static void StartBattle(GameMapLevel level, MapLevelDifficulty difficulty)
		{
			World.Reset();
			World.Boot(4f);
			GameController.SetGameBattleProperty(level, difficulty);
			GameController.LoadScene(GameScene.GAME_BATTLE);
		}

		// Runs frames until the condition holds (at most the given seconds), collecting the texts shown.
		private static bool RunUntil(Func<bool> done, float seconds, HashSet<string> seen = null)
		{
			for (int frame = 0; frame < seconds * 60; frame++)
			{
				if (done())
				{
					return true;
				}
				EngineLoop.Step();
				if (seen != null)
				{
					foreach (tk2dTextMesh text in UnityEngine.Object.FindObjectsOfType<tk2dTextMesh>())
					{
						if (text.gameObject.activeInHierarchy)
						{
							seen.Add(text.text);
						}
					}
				}
			}
			return done();
		}

		private static PopupGameResultFailed OpenFailedPopup()
		{
			PopupGameResultFailed popup = UnityEngine.Object.FindObjectOfType<PopupGameResultFailed>();
			return popup != null && popup.gameObject.activeInHierarchy ? popup : null;
		}

		[Fact]
		public void LevelWithNoHeroIsLostWhenItsVillainsArriveThenReplayedOrLeft()
		{
			StartBattle(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
			HashSet<string> seen = new HashSet<string>();
			Assert.True(RunUntil(() => seen.Contains("Go!"), 10f, seen));
			Assert.Equal("Level-2", Application.loadedLevelName);
			Assert.Subset(seen, new HashSet<string> { "3", "2", "1", "0/2" });
			Assert.Equal(10, IngameResourceHudManager.Instance.GetShieldNumber());

			// No hero is built: the villains walk their paths to the end and each breaks shields.
			List<int> shields = new List<int>();
			Assert.True(RunUntil(() =>
			{
				int n = IngameResourceHudManager.Instance.GetShieldNumber();
				if (shields.Count == 0 || shields[shields.Count - 1] != n) shields.Add(n);
				return OpenFailedPopup() != null;
			}, 120f));
			Assert.Equal(new List<int> { 10, 8, 7, 5, 1, 0 }, shields);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(MapLevelStarAchievement.NONE, GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY));

			// Replay reloads the level, which counts down again by itself.
			OpenFailedPopup().m_replayButton.SimulateClick();
			seen.Clear();
			Assert.True(RunUntil(() => seen.Contains("Go!"), 10f, seen));
			Assert.Equal("Level-2", Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(10, IngameResourceHudManager.Instance.GetShieldNumber());
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<Villain>());

			// Lost again, the main-menu button returns to the main menu.
			Assert.True(RunUntil(() => OpenFailedPopup() != null, 120f));
			OpenFailedPopup().m_mainMenuButton.SimulateClick();
			Assert.True(RunUntil(() => Application.loadedLevelName == "MainMenu", 5f));
			EngineLoop.RunSeconds(3f);
			Assert.Null(OpenFailedPopup());
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void EarlyCallOfTheNextWaveSpawnsItAndRewardsHeroPoints()
		{
			StartBattle(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			GameObject waveButton = null;
			Assert.True(RunUntil(() => (waveButton = GameObject.Find("WaveButton")) != null, 15f));
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<Villain>());
			EngineLoop.RunSeconds(2f);

			IngameUIEnemyWave wave = waveButton.GetComponent<IngameUIEnemyWave>();
			int reward = (int)(wave.GetTimerLeftInPercentage() * 10);
			Assert.InRange(reward, 6, 8);
			int heroPoints = IngameResourceHudManager.Instance.GetBlueGemNumber();
			waveButton.GetComponent<tk2dUIItem>().SimulateClick();
			Assert.False(waveButton.activeSelf);
			EngineLoop.RunSeconds(3f);

			Assert.Equal(heroPoints + reward, IngameResourceHudManager.Instance.GetBlueGemNumber());
			Assert.Equal("1/2", IngameResourceHudManager.Instance.m_troopSpriteAdv.m_text.text);
			Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<Villain>());
		}

		// Each level scene and its config, on every difficulty: waves on the scene's own paths, villains
		// unlocked by that level and difficulty (VillainUnlockLibrary rows up to it), each with a pooled
		// prefab, and enough of them that a level with no hero built is lost.
		[Fact]
		public void EveryLevelsWavesUseItsPathsAndVillainsUnlockedByThenAndCanBeLost()
		{
			World.Reset();
			string[] difficulties = { "EASY", "NORMAL", "HARD" };
			HashSet<VillainLibrary.rowIds> unlocked = new HashSet<VillainLibrary.rowIds>();
			for (int n = 1; n <= 15; n++)
			{
				GameController.SetGameBattleProperty((GameMapLevel)n, MapLevelDifficulty.EASY);
				Application.LoadLevel("Level-" + n);
				EngineLoop.Step();
				List<PathEditorStyle> paths = PathController.Instance.pathList.Select(p => p.id).ToList();
				foreach (string difficulty in difficulties)
				{
					foreach (string id in VillainUnlockLibrary.Instance.GetRow("LEVEL_" + n + "_" + difficulty)._Villain_ID)
					{
						unlocked.Add((VillainLibrary.rowIds)Enum.Parse(typeof(VillainLibrary.rowIds), id));
					}
					MapLevelDifficulty diff = (MapLevelDifficulty)Enum.Parse(typeof(MapLevelDifficulty), difficulty);
					LevelWave[] waves = LevelController.Instance.levelConfiguration.GetLevelWaves(diff);
					Assert.InRange(waves.Length, 2, 4);
					int shieldBreaks = 0;
					foreach (LevelSubWave group in waves.SelectMany(w => w.enemiesGroups))
					{
						Assert.Contains(group.mPathToSpawn, paths);
						foreach (LevelSubSubWave villain in group.enemies)
						{
							Assert.Contains(villain.enemies, unlocked);
							VillainLibraryRow row = DataManager.GetVillainDataByID(villain.enemies);
							string resource = ResourcesConfig.POOL_OBJECT_RESOURCE_PATHS.Single(r => r.EndsWith("/" + row._PrefabName));
							Assert.NotNull(((GameObject)Resources.Load(resource)).GetComponent<Villain>());
							shieldBreaks += row._NumberOfShieldBreak;
						}
					}
					Assert.True(shieldBreaks >= DataManager.GetLevelConfigurationByLevel((GameMapLevel)n, diff)._StartupShields, "Level " + n + " " + difficulty);
				}
			}
		}
	}
}
