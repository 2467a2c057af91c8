/*
 * Tests that reset and boot the world to the main menu, then check the saved bank shown there, the
 * back-key quit dialog, and that the screen transition reports closed only while it covers the
 * screen.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	[Collection("World")]
	public class BootTests
	{
		[Fact]
		public void BootReachesTheMainMenuWithTheBankFromTheSaves()
		{
			World.Reset();
			World.Boot(4f);

			Assert.Equal("MainMenu", Application.loadedLevelName);
			Assert.NotNull(Object.FindObjectOfType<MainMenuController>());
			Assert.Equal(500, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal("500", BankUIManager.Instance.m_coinSpriteAdv.m_text.text);
		}

		[Fact]
		public void BackKeyOnTheMainMenuAsksAndQuitsOnlyOnYes()
		{
			World.Reset();
			World.Boot(4f);

			Input.PressKey(KeyCode.Escape);
			EngineLoop.Step();
			Assert.True(DialogManager.Instance.IsOpen);
			// Answering no must leave the quit request unset; a second back press then reopens the
			// dialog.
			DialogManager.Instance.Answer(false);
			EngineLoop.Step();
			Assert.False(EngineLoop.QuitRequested);

			Input.PressKey(KeyCode.Escape);
			EngineLoop.Step();
			DialogManager.Instance.Answer(true);
			// No step runs after the yes answer, so the quit request must be set by Answer itself.
			Assert.True(EngineLoop.QuitRequested);
		}

		[Fact]
		public void ScreenTransitionReportsClosedOnlyWhileItCoversTheScreen()
		{
			World.Reset();
			World.Boot(4f);

			GameController.LoadScene(GameScene.MAIN_MENU);
			Assert.True(World.RunUntil(() => ScreenTransitionSystem.Instance.IsClosed, 2f));
			// The InputBlock collider turning off marks the transition as open again.
			Assert.True(World.RunUntil(() => !GameObject.Find("InputBlock").GetComponent<Collider>().enabled, 5f));
			Assert.False(ScreenTransitionSystem.Instance.IsClosed);
		}
	}
}
