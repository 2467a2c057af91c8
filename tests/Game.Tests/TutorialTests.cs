using System;
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The tutorial level: Level-Tutorial and LevelControllerTutorial's guided steps.
	[Collection("World")]
	public class TutorialTests
	{
		// As the start program taps: the object's collider centre through its camera, down then up
		// (and the frame that clears the touch, so the next tap starts at once).
		static void Tap(GameObject target)
		{
			World.Tap(target);
			EngineLoop.Step();
		}

		// Once the screen transition has opened on the level.
		static LevelControllerTutorial WaitForTutorial()
		{
			Assert.True(World.RunUntil(() => Application.loadedLevelName == "Level-Tutorial" && !GameObject.Find("InputBlock").GetComponent<Collider>().enabled, 10f));
			return Assert.IsType<LevelControllerTutorial>(LevelController.Instance);
		}

		static string PopText(LevelControllerTutorial tutorial)
		{
			return tutorial.m_tutorialPop.gameObject.activeSelf && tutorial.m_tutorialPopText.gameObject.activeInHierarchy ? tutorial.m_tutorialPopText.text : null;
		}

		static string[] OpenTiles(LevelControllerTutorial tutorial)
		{
			return tutorial.m_allTiles.GetComponentsInChildren<Tile>().Where(t => t.IsEnable).Select(t => t.name).ToArray();
		}

		[Fact]
		public void TutorialStepsAdvanceOnThePlayersActions()
		{
			World.Reset();
			World.Boot(4f);
			Tap(GameObject.Find("InputReceiver"));
			LevelControllerTutorial tutorial = WaitForTutorial();
			ActorControlPanelManager panel = ActorControlPanelManager.Instance;

			// Step 0: the guide, until the input layer is tapped; then step 1 pauses on its tile.
			Assert.Null(PopText(tutorial));
			Tap(tutorial.m_inputLayer.gameObject);
			EngineLoop.RunSeconds(0.5f);
			Assert.Equal(StringTable.GetString(74), PopText(tutorial));
			Assert.Equal(new[] { "Platform5" }, OpenTiles(tutorial));
			Assert.Equal(0f, Time.timeScale);
			// The back key in this pause, with no popup open, does nothing.
			Assert.DoesNotContain("Exception", World.Printed(() => { Input.PressKey(KeyCode.Escape); EngineLoop.Step(); }));
			Assert.Equal(StringTable.GetString(74), PopText(tutorial));
			Tap(GameObject.Find("Lane1"));
			Assert.False(BuildPanelManager.Instance.IsShow);

			Superhero hotFire = World.Build("Platform5", SuperheroLibrary.rowIds.HOT_FIRE);
			Assert.Null(PopText(tutorial));
			Assert.Equal(1f, Time.timeScale);
			EngineLoop.RunSeconds(10.5f);
			Assert.Equal(StringTable.GetString(75), PopText(tutorial));
			Assert.Equal(new[] { "Lane3" }, OpenTiles(tutorial));

			World.Build("Lane3", SuperheroLibrary.rowIds.IRON_TITAN);
			Assert.Null(PopText(tutorial));
			EngineLoop.RunSeconds(21.5f);
			Assert.Equal(StringTable.GetString(76), PopText(tutorial));
			Assert.True(hotFire.SkillController.IsSpecialSkillReadyToUse());

			Tap(hotFire.ColliderController.bodyFlag.gameObject);
			Assert.Null(PopText(tutorial));
			Assert.Equal(0f, Time.timeScale); // behind the comic banner of the skill
			Assert.True(World.RunUntil(() => PopText(tutorial) == StringTable.GetString(84), 15f));

			// Step 4: the hero's panel with only its upgrade button; closing it points back at the hero.
			Tap(hotFire.ColliderController.bodyFlag.gameObject);
			Assert.Equal(StringTable.GetString(85), PopText(tutorial));
			Assert.True(panel.IsShow);
			Assert.True(panel.btnUpgrade.GetComponent<Collider>().enabled);
			Assert.False(panel.btnSell.GetComponent<Collider>().enabled);
			Assert.True(tutorial.m_tutorialCursorGUI.gameObject.activeSelf);
			EngineLoop.RunSeconds(0.5f); // the panel's buttons slide out
			Vector2 hand = Camera.main.WorldToScreenPoint(tutorial.m_tutorialCursorGUI.Find("Hand").position);
			Vector2 button = UnityEngine.Object.FindObjectOfType<tk2dUICamera>().GetComponent<Camera>().WorldToScreenPoint(panel.btnUpgrade.transform.position);
			Assert.InRange(Vector2.Distance(hand, button), 0f, 50f);
			Tap(GameObject.Find("Lane1"));
			Assert.False(panel.IsShow);
			Assert.Equal(StringTable.GetString(84), PopText(tutorial));
			Assert.True(tutorial.m_tutorialCursor.gameObject.activeSelf);
			Tap(hotFire.ColliderController.bodyFlag.gameObject);
			EngineLoop.RunSeconds(0.5f);
			Tap(panel.btnUpgrade);
			Assert.Null(PopText(tutorial));
			Assert.Equal(1f, Time.timeScale);

			// Step 5: the level plays on to its end.
			Assert.True(World.RunUntil(() => UnityEngine.Object.FindObjectOfType<PopupGameResult>() != null, 120f));
			Assert.NotEqual(MapLevelStarAchievement.NONE, GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_1, MapLevelDifficulty.EASY));
		}

		[Fact]
		public void Level1EasyFromTheMapIsTheTutorialWithOnlyItsHeroes()
		{
			World.Reset();
			World.Boot(4f);
			GameSaveSystem.Instance.GameSettings.SetFirstTimeLaunch(false);
			GameSaveSystem.Instance.HeroesInfo.SetHeroIsLock(SuperheroLibrary.rowIds.FROZEN_ICE, false);
			GameController.SetGameBattleProperty(GameMapLevel.LEVEL_1, MapLevelDifficulty.EASY);
			GameController.LoadScene(GameScene.GAME_BATTLE);
			LevelControllerTutorial tutorial = WaitForTutorial();

			Tap(tutorial.m_inputLayer.gameObject);
			EngineLoop.RunSeconds(0.5f);
			Tap(GameObject.Find("Platform5"));
			EngineLoop.RunSeconds(0.5f);
			Assert.Equal(new[] { SuperheroLibrary.rowIds.HOT_FIRE }, UnityEngine.Object.FindObjectsOfType<HeroBuildButton>().Where(b => b.gameObject.activeInHierarchy).Select(b => b.ActorId));
		}
	}
}
