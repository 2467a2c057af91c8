using System;
using System.Linq;
using Google2u;
using Popup;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Battle extras: boosters, pause and speed, the back key, new villains, ads and the rate-us prompt,
	// driven by taps and keys as the start program gives them.
	[Collection("World")]
	public class ExtrasTests
	{
		// A level loaded as the level popup's fight does, once the screen transition has opened.
		static void StartLevel(Action beforeLoad = null)
		{
			World.Reset();
			World.Boot(4f);
			if (beforeLoad != null)
			{
				beforeLoad();
			}
			FightLevel2();
		}

		static void FightLevel2()
		{
			GameController.SetGameBattleProperty(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
			GameController.LoadScene(GameScene.GAME_BATTLE);
			Reach("Level-2");
		}

		// The scene loads behind the screen transition, which closes first and opens after.
		static void Reach(string scene)
		{
			Assert.True(World.RunUntil(ScreenClosed, 2f));
			Assert.True(World.RunUntil(() => Application.loadedLevelName == scene && !ScreenClosed(), 10f));
		}

		static bool ScreenClosed()
		{
			GameObject block = GameObject.Find("InputBlock");
			return block != null && block.GetComponent<Collider>().enabled;
		}

		// As the start program taps: the object's collider centre through its camera, down then up.
		static void Tap(string name, float wait = 0.5f)
		{
			GameObject target = GameObject.Find(name);
			Assert.True(target != null, "no active " + name);
			Tap(target, wait);
		}

		static void Tap(GameObject target, float wait = 0.5f)
		{
			World.Tap(target);
			EngineLoop.RunSeconds(wait);
		}

		static void BackKey()
		{
			Input.PressKey(KeyCode.Escape);
			EngineLoop.Step();
			EngineLoop.RunSeconds(0.6f);
		}

		static T Open<T>() where T : PopupBase
		{
			return UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(p => p.gameObject.activeInHierarchy);
		}

		static bool Shown(string text)
		{
			return UnityEngine.Object.FindObjectsOfType<tk2dTextMesh>().Any(t => t.gameObject.activeInHierarchy && t.text == text);
		}

		// With no hero built, the villains break every shield; the failed popup's main-menu button leaves.
		static void LoseAndLeave()
		{
			Assert.True(World.RunUntil(() => Open<PopupGameResultFailed>() != null, 120f));
			EngineLoop.RunSeconds(1f);
			Tap("MainMenuButton", 0f);
			Reach("MainMenu");
			EngineLoop.RunSeconds(1f);
		}

		[Fact]
		public void BombDropsWhereTappedAndSerumAndGemPackAreTakenWithNoneLeftAlerts()
		{
			GameSaveBoosterInventory inventory = null;
			StartLevel(() =>
			{
				inventory = GameSaveSystem.Instance.BoosterInventoryInfo;
				inventory.AddBoosterType(GameItemBooster.BOMB, 1);
				inventory.AddBoosterType(GameItemBooster.POWER_SERUM, 1);
				inventory.AddBoosterType(GameItemBooster.GEM, 1);
			});
			Assert.Equal("1", GameObject.Find("Bomb/Text").GetComponent<tk2dTextMesh>().text);
			Assert.True(World.RunUntil(() => GameObject.Find("SpeedButton") != null, 10f));

			// The serum is taken, closes the open build panel and readies the built hero's special skill;
			// the gem pack gives 100 hero points.
			Superhero hot = World.Build("Platform2", SuperheroLibrary.rowIds.HOT_FIRE);
			Assert.False(hot.SkillController.IsSpecialSkillReadyToUse());
			Tap("Lane1");
			Assert.True(BuildPanelManager.Instance.IsShow);
			Tap("PowerSerum");
			Assert.True(hot.SkillController.IsSpecialSkillReadyToUse());
			Assert.Equal(0, inventory.POWER_SERUM.Number);
			Assert.Equal("0", GameObject.Find("PowerSerum/Text").GetComponent<tk2dTextMesh>().text);
			Assert.False(BuildPanelManager.Instance.IsShow);
			int heroPoints = IngameResourceHudManager.Instance.GetBlueGemNumber();
			Tap("GemPack");
			Assert.Equal(0, inventory.GEM.Number);
			Assert.Equal(heroPoints + 100, IngameResourceHudManager.Instance.GetBlueGemNumber());
			Tap("GemPack");
			Assert.Equal(0, inventory.GEM.Number);
			Assert.Equal(heroPoints + 100, IngameResourceHudManager.Instance.GetBlueGemNumber());
			Assert.True(Shown("No Super Hero Points left!"));

			// The bomb toggles on; the next tap on the field drops it there and hits the villain.
			Assert.True(World.RunUntil(() => GameObject.Find("WaveButton") != null, 15f));
			Tap("WaveButton");
			Assert.True(World.RunUntil(() => UnityEngine.Object.FindObjectsOfType<Villain>().Any(v => v.transform.position.x > -5f), 10f));
			Tap("Bomb");
			Assert.True(IngameBoosterHudManager.Instance.IsActivated);
			Villain villain = UnityEngine.Object.FindObjectsOfType<Villain>().First(v => v.transform.position.x > -5f);
			Tap(villain.gameObject);
			Assert.Equal(0, inventory.BOMB.Number);
			Assert.Equal("0", GameObject.Find("Bomb/Text").GetComponent<tk2dTextMesh>().text);
			Assert.True(World.RunUntil(() => villain.stats.CurrentHP < villain.stats.MaxHP, 3f));

			// None left: the bomb does not toggle and the alert names it.
			Tap("Bomb");
			Assert.False(IngameBoosterHudManager.Instance.IsActivated);
			Assert.True(Shown("No Grenade left!"));
		}

		[Fact]
		public void PausePopupKeepsSoundReplaysQuitsAndResumesSpeedToggleAndBackKey()
		{
			StartLevel();
			Assert.True(World.RunUntil(() => GameObject.Find("SpeedButton") != null, 10f));
			Tap("SpeedButton");
			Assert.Equal(2f, Time.timeScale);

			Tap("PauseButton");
			Assert.NotNull(Open<PopupPause>());
			Assert.Equal(0f, Time.timeScale);
			Tap("SoundButton");
			Assert.False(AudioManager.Instance.IsEnabled());
			Assert.Equal(0, PlayerPrefs.GetInt("SoundSet"));
			Tap("CloseButton");
			Assert.Null(Open<PopupPause>());
			Assert.Equal(2f, Time.timeScale);
			Tap("SpeedButton");
			Assert.Equal(1f, Time.timeScale);

			// The back key pauses, and closes the pause popup when it is open.
			BackKey();
			Assert.NotNull(Open<PopupPause>());
			Assert.Equal("button_sound_off", GameObject.Find("SoundButton").GetComponent<tk2dSprite>().spriteName);
			Assert.Equal(0f, Time.timeScale);
			BackKey();
			Assert.Null(Open<PopupPause>());
			Assert.Equal(1f, Time.timeScale);

			// Replay reloads the level, which counts down again.
			LevelController played = LevelController.Instance;
			BackKey();
			Tap("ReplayButton");
			Assert.True(World.RunUntil(() => played == null && GameObject.Find("SpeedButton") != null, 10f));
			Assert.Equal("Level-2", Application.loadedLevelName);
			Assert.Equal("0/2", IngameResourceHudManager.Instance.m_troopSpriteAdv.m_text.text);
			Assert.Equal(1f, Time.timeScale);

			// The back key still pauses the replayed level.
			BackKey();
			Assert.NotNull(Open<PopupPause>());
			Tap("QuitButton");
			Assert.True(World.RunUntil(() => Application.loadedLevelName == "MainMenu", 5f));
			Assert.Equal(1f, Time.timeScale);
			Assert.False(AudioManager.Instance.IsEnabled());
		}

		[Fact]
		public void NewVillainsAreIntroducedOnePopupEachWhilePausedThenSavedAndCatalogued()
		{
			StartLevel();
			LevelWave firstWave = LevelController.Instance.levelConfiguration.GetLevelWaves(MapLevelDifficulty.EASY)[0];
			VillainLibrary.rowIds[] met = DataManager.GetVillainsByWave(firstWave).Distinct().ToArray();
			GameObject discover = IngameEnemyDiscoverManager.Instance.discoverItemButton;
			Assert.False(discover.activeSelf);
			Assert.True(World.RunUntil(() => discover.activeSelf, 15f));
			EngineLoop.RunSeconds(0.5f);
			Assert.Equal(IngameEnemyDiscoverManager.Instance.toLocation.position, discover.transform.position);

			Tap(discover);
			Assert.True(GameController.Instance.IsPaused);
			// The back key closes only the pause popup; over the introduction it does nothing.
			Assert.DoesNotContain("Exception", World.Printed(BackKey));
			Assert.NotNull(Open<PopupVillainIntroduction>());
			string[] introduced = new string[met.Length];
			for (int i = 0; i < met.Length; i++)
			{
				Assert.Equal(0f, Time.timeScale);
				introduced[i] = Open<PopupVillainIntroduction>().nameTextMesh.text;
				Tap("IntroClose", 1f);
			}
			Assert.Equal(met.Select(v => DataManager.GetVillainDataByID(v)._Name).OrderBy(n => n), introduced.OrderBy(n => n));
			Assert.Null(Open<PopupVillainIntroduction>());
			Assert.False(GameController.Instance.IsPaused);
			Assert.Equal(1f, Time.timeScale);
			Assert.All(met, v => Assert.False(GameSaveSystem.Instance.VillainsInfo.GetIsNewVillainById(v)));

			GameController.LoadScene(GameScene.MAIN_MENU);
			Reach("MainMenu");
			Tap("BackButton", 2f);
			Tap("VillainsButton");
			Assert.Equal(met.OrderBy(v => v), UnityEngine.Object.FindObjectsOfType<PopupVillainInfoItem>().Where(i => !i.GetIsLocked).Select(i => i.GetHeroType).OrderBy(v => v));
		}

		// GameOver saves the queued villains as seen and hides the button: a replay must not keep a
		// button whose tap would pause the game with no popup to close.
		[Fact]
		public void DiscoverButtonLeftUntappedIsHiddenWhenTheLevelEnds()
		{
			StartLevel();
			GameObject discover = IngameEnemyDiscoverManager.Instance.discoverItemButton;
			Assert.True(World.RunUntil(() => discover.activeSelf, 15f));
			Assert.True(World.RunUntil(() => Open<PopupGameResultFailed>() != null, 120f));
			Assert.False(discover.activeSelf);
			Assert.False(GameSaveSystem.Instance.VillainsInfo.GetIsNewVillainById(VillainLibrary.rowIds.BLACK_FANG));

			EngineLoop.RunSeconds(1f);
			LevelController lost = LevelController.Instance;
			Tap("ReplayButton");
			Assert.True(World.RunUntil(() => lost == null && GameObject.Find("SpeedButton") != null, 10f));
			Assert.False(discover.activeSelf);
			Assert.False(GameController.Instance.IsPaused);
		}

		[Fact]
		public void InterstitialOnceLevel3EasyHasAStarPausesThenOpensAndVideoAdFollowsABattle()
		{
			World.Reset();
			World.Boot(4f);
			Assert.DoesNotContain("Ad:", World.Printed(() =>
			{
				FightLevel2();
				Tap("PauseButton");
				Tap("QuitButton", 0f);
				Reach("MainMenu");
			}));

			GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_3, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_1);
			string printed = World.Printed(() =>
			{
				GameController.SetGameBattleProperty(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
				GameController.LoadScene(GameScene.GAME_BATTLE);
				Assert.True(World.RunUntil(() => Application.loadedLevelName == "Level-2", 5f));
				Assert.True(GameController.Instance.IsPaused);
				Assert.Equal(0f, Time.timeScale);
				EngineLoop.Step();
			});
			Assert.Contains("Ad: interstitial interstitial-main-menu shows", printed);
			Assert.Contains("Ad: interstitial interstitial-main-menu closed", printed);
			Assert.False(GameController.Instance.IsPaused);
			Assert.True(ScreenClosed());
			Assert.True(World.RunUntil(() => !ScreenClosed() && GameObject.Find("SpeedButton") != null, 10f));

			// The video ad follows a battle left by replay, and the replayed one as well.
			LevelController played = LevelController.Instance;
			printed = World.Printed(() =>
			{
				Tap("PauseButton");
				Tap("ReplayButton", 0f);
				Assert.True(World.RunUntil(() => played == null && !ScreenClosed() && GameObject.Find("SpeedButton") != null, 10f));
			});
			Assert.Contains("Ad: video ad in zone zone-loading finished", printed);
			printed = World.Printed(() =>
			{
				Tap("PauseButton");
				Tap("QuitButton", 0f);
				Reach("MainMenu");
			});
			Assert.Contains("Ad: video ad in zone zone-loading plays", printed);
			Assert.Contains("Ad: video ad in zone zone-loading finished", printed);
			Assert.DoesNotContain("interstitial", printed);
		}

		[Fact]
		public void RatePromptAfterTwoGamesLaterMovesItADayOnRateNowOpensTheStore()
		{
			World.Reset();
			World.Boot(4f);
			GameSaveGameSettings settings = GameSaveSystem.Instance.GameSettings;
			FightLevel2();
			LoseAndLeave();
			Assert.Null(Open<PopupAlertDialog>());

			FightLevel2();
			LoseAndLeave();
			Assert.Equal(2, GameController.Instance.NumberOfGamePlayed);
			Assert.NotNull(Open<PopupAlertDialog>());
			Assert.True(Shown("Enjoying the game?"));
			Tap("AlertButtonB");
			Assert.Null(Open<PopupAlertDialog>());
			Assert.False(settings.IS_RATED_US);
			Assert.InRange((settings.RATE_US_TIME - DateTime.Now).TotalHours, 23.9, 24);
			Assert.Contains("RATE_US_TIME", PlayerPrefs.GetString(settings.GetPrefsSavedKey()));

			// Back to the menu within the day: no prompt; once the day has passed it comes again.
			GameController.LoadScene(GameScene.MAIN_MENU);
			Reach("MainMenu");
			Assert.Null(Open<PopupAlertDialog>());
			settings.SetRateUsTime(DateTime.Now.AddMinutes(-1));
			GameController.LoadScene(GameScene.MAIN_MENU);
			Reach("MainMenu");
			Assert.NotNull(Open<PopupAlertDialog>());
			Assert.Contains("OpenURL: market://details?id=com.prirarex.superdefenders", World.Printed(() => Tap("AlertButtonA")));
			Assert.True(settings.IS_RATED_US);
			Assert.Contains("\"IS_RATED_US\":true", PlayerPrefs.GetString(settings.GetPrefsSavedKey()));
		}
	}
}
