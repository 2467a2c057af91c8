/*
 * Drives the main menu the way a player's taps do and checks what each popup shows and what it
 * writes to the saves. Each test calls BootWith first: it resets the world, boots once so the save
 * singletons exist, lets the test change the saves, writes them out, then boots a second run on
 * that same prefs file. Taps go through Find, which picks the nth active object with a given name,
 * and each tap then runs engine time so the response has finished before the asserts. Tests that
 * call Reboot partway through check that a choice made in one run is still there in the next.
 */
using System;
using System.Linq;
using Google2u;
using Popup;
using VoxelBusters.NativePlugins;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// What the main menu opens: settings, hero upgrade, shop, villain catalogue, achievements, world map,
	// level popup and booster choice, driven by taps as the start program gives them.
	[Collection("World")]
	public class MenuTests
	{
		// A fresh world whose saves were first changed by `seed` (a player who has played), booted to the menu.
		static string BootWith(Action seed)
		{
			// World.Reset hands back the prefs file path; BootWith returns it so that later Reboot
			// calls can point a new run at the same file.
			string prefs = World.Reset();
			World.Boot(1f);
			// The seed runs after the first boot because it writes through
			// GameSaveSystem.Instance, which the boot sets up.
			seed();
			PlayerPrefs.Save();
			return Reboot(prefs);
		}

		// A new run on the same saves.
		static string Reboot(string prefs)
		{
			// Saving before the reset writes changes made during this run to the file the next run
			// will read.
			PlayerPrefs.Save();
			World.Reset();
			// World.Reset is called before this line, so the path is set again here to bring back
			// the earlier saves before the world is reset and booted.
			PlayerPrefs.FilePath = prefs;
			EngineLoop.ResetWorld();
			World.Boot(4f);
			return prefs;
		}

		static GameObject Find(string name, int nth = 1)
		{
			// nth counts from 1, and only objects active in the hierarchy count. If there are
			// fewer matches the result is null, and Tap fails on that null with the name in its
			// message.
			return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(go => go.name == name && go.activeInHierarchy).Skip(nth - 1).FirstOrDefault();
		}

		// A touch where the object's collider is seen by the UI camera, as the start program's `tap NAME#N`.
		static void Tap(string name, int nth = 1, float wait = 1f)
		{
			GameObject target = Find(name, nth);
			Assert.True(target != null, "no active " + name);
			// The wait after the tap lets popups animate and scenes change before the caller's
			// asserts run.
			World.Tap(target);
			EngineLoop.RunSeconds(wait);
		}

		static string Text(string path)
		{
			// A path goes through GameObject.Find, so a missing or inactive object fails here with
			// a null reference, not with an assert message.
			return GameObject.Find(path).GetComponent<tk2dTextMesh>().text;
		}

		static string Sprite(string path, int nth = 1)
		{
			// A name with a slash is looked up as a path and nth is ignored; a bare name goes
			// through Find and uses nth.
			return (path.Contains("/") ? GameObject.Find(path) : Find(path, nth)).GetComponent<tk2dBaseSprite>().spriteName;
		}

		static PopupBase TopPopup()
		{
			// Single throws unless exactly one popup exists, so this also asserts that no other
			// popup is still open.
			return UnityEngine.Object.FindObjectsOfType<PopupBase>().Single();
		}

		[Fact]
		public void SettingsMuteIsKeptAcrossRunsCreditsOpenAndSignOutAnswers()
		{
			string prefs = BootWith(() => { });
			Tap("SettingsButton");
			// The short wait lets the second tap land while the fade-out is still running. One
			// mute tap sets both MusicSet and SoundSet to 0.
			Tap("MusicButton", 1, 0.2f);
			Assert.Equal(0, PlayerPrefs.GetInt("MusicSet"));
			Assert.Equal(0, PlayerPrefs.GetInt("SoundSet"));
			// Back on before the music's fade-out has ended: it fades in to full volume and pitch.
			Tap("MusicButton", 1, 2f);
			Assert.Equal(new[] { 1f, 1f }, new[] { AudioManager.Instance.m_bgm.volume, AudioManager.Instance.m_bgm.pitch });
			// A third tap leaves the sound off, and Reboot saves that state.
			Tap("MusicButton");

			Reboot(prefs);
			Tap("SettingsButton");
			Assert.False(AudioManager.Instance.IsEnabled());
			Assert.Equal("button_music_off", Sprite("MusicButton"));
			Tap("MusicButton");
			Assert.Equal(1, PlayerPrefs.GetInt("MusicSet"));
			Assert.Equal("button_music_on", Sprite("MusicButton"));

			Tap("CreditsButton");
			Assert.IsType<PopupCredits>(TopPopup());
			Tap("CreditsClose");
			Assert.IsType<PopupSettings>(TopPopup());
			// The local user starts signed in, so the sign-out below has something to undo.
			Assert.True(NPBinding.GameServices.LocalUser.IsAuthenticated);
			Tap("SignOutButton");
			Assert.False(NPBinding.GameServices.LocalUser.IsAuthenticated);
			// Once the user is signed out, no active SignOutButton remains.
			Assert.Null(Find("SignOutButton"));
		}

		[Fact]
		public void HeroUpgradeBuysStatAndSkillLevelsRefusesWhenCoinsRunShortAndTheRosterScrollsToTheLastHero()
		{
			string prefs = BootWith(() =>
			{
				// 800 coins pay for the 500-coin stat level and the 300-coin skill level, leaving
				// nothing: 800 - 500 = 300, then 300 - 300 = 0.
				GameSaveSystem.Instance.BankInfo.GOLD = 800;
				GameSaveSystem.Instance.BankInfo.Save();
			});
			Tap("HeroesButton");
			Tap("HeroItem(Clone)", 2);
			Assert.Equal("Iron Titan", Text("StatPanel/Header1"));
			Assert.Equal("500", Text("StatPanel/Unmax/Coin/Text"));

			Tap("StatBuy");
			Assert.Equal(300, GameSaveSystem.Instance.BankInfo.GOLD);
			// The gem count reads 59 here and again after the refused buy, so neither purchase
			// spends gems.
			Assert.Equal(59, GameSaveSystem.Instance.BankInfo.GEM);
			Assert.Equal(2, GameUtils.GetHeroCurrentLevelByType(SuperheroLibrary.rowIds.IRON_TITAN));
			Assert.Equal("Level 2", Text("StatPanel/Header2"));
			Assert.Equal(DataManager.GetCurrentSuperheroStat(SuperheroLibrary.rowIds.IRON_TITAN, 2)._UpgradeCoinCost.ToString(), Text("StatPanel/Unmax/Coin/Text"));

			Assert.Equal("300", Text("SkillPanel/Unmax/Coin/Text"));
			Tap("SkillBuy");
			Assert.Equal(0, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal(2, GameUtils.GetHeroCurrentSkillLevelByType(SuperheroLibrary.rowIds.IRON_TITAN));

			// With 0 coins the stat buy opens an alert, and both balances stay as they were.
			Tap("StatBuy");
			Assert.IsType<PopupAlertDialog>(TopPopup());
			Assert.Equal("Not Enough Coins", Text("PopupAlert(Clone)/Main/Title"));
			Assert.Equal(0, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal(59, GameSaveSystem.Instance.BankInfo.GEM);
			Tap("AlertButtonC");
			// The last portrait is off the screen until the roster's arrow scrolls it in.
			Tap("RosterRight");
			// After one scroll the twelfth portrait, Rocket Machine, is active and can be tapped.
			Tap("HeroItem(Clone)", 12);
			Assert.Equal("Rocket Machine", Text("StatPanel/Header1"));

			Reboot(prefs);
			Assert.Equal(2, GameUtils.GetHeroCurrentLevelByType(SuperheroLibrary.rowIds.IRON_TITAN));
			Assert.Equal(2, GameUtils.GetHeroCurrentSkillLevelByType(SuperheroLibrary.rowIds.IRON_TITAN));
		}

		[Fact]
		public void ShopRecruitsAHeroBuysABoosterAndListsUnpaidCoinPacks()
		{
			// The hero is locked until RecruitButton is tapped. The saved unlock is checked after
			// the reboot.
			string prefs = BootWith(() => GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_1));
			Tap("ShopButton");
			Assert.DoesNotContain(SuperheroLibrary.rowIds.FROZEN_ICE, GameUtils.GetUnlockedHeros());
			Tap("RecruitButton");
			Assert.Equal(400, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal(59, GameSaveSystem.Instance.BankInfo.GEM);

			Tap("TabBooster");
			Tap("BuyButton", 1);
			// The first booster card costs 100 coins (400 to 300) and adds one bomb, which the
			// reboot shows was saved.
			Assert.Equal(300, GameSaveSystem.Instance.BankInfo.GOLD);
			Assert.Equal("1", Text("Booster/Area/Cards/ItemCard(Clone)/Icon/Count"));

			Tap("TabCoins");
			// The price text on the shop cards must match the billing settings' product prices in
			// the same order.
			Assert.Equal(NPSettings.Billing.Products.Select(p => p.Price), UnityEngine.Object.FindObjectsOfType<PopupShopNewItemCard>().Select(c => c.m_buttonText.text));
			Tap("BuyButton", 1);
			Assert.Equal(300, GameSaveSystem.Instance.BankInfo.GOLD);
			// Without the test flag the store never answers paid, so the first pack leaves the
			// coins unchanged and shows no overlay text.
			Assert.False(IapOverlayManager.Instance.m_Text.gameObject.activeInHierarchy);
			// Only a test's own call makes the store answer paid: the pack's coins are then granted.
			Billing.AnswerPurchasedForTests = true;
			Tap("BuyButton", 2);
			// The second pack adds 15000 coins: 300 + 15000 = 15300.
			Assert.Equal(15300, GameSaveSystem.Instance.BankInfo.GOLD);

			Reboot(prefs);
			Assert.Contains(SuperheroLibrary.rowIds.FROZEN_ICE, GameUtils.GetUnlockedHeros());
			Assert.Equal(1, GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number);
			Assert.Equal(15300, GameSaveSystem.Instance.BankInfo.GOLD);
		}

		[Fact]
		public void VillainCatalogueShowsEveryVillainWithTheUnseenHidden()
		{
			// Only the beast is marked as already seen, so it is the only item drawn unlocked.
			BootWith(() => GameSaveSystem.Instance.VillainsInfo.SetIsNewVillain(VillainLibrary.rowIds.BEAST, false));
			Tap("VillainsButton");
			PopupVillainInfoItem[] items = UnityEngine.Object.FindObjectsOfType<PopupVillainInfoItem>();
			// There is one catalogue item for each villain id, seen or not.
			Assert.Equal(Enum.GetNames(typeof(VillainLibrary.rowIds)).Length, items.Length);
			PopupVillainInfoItem beast = items.Single(i => !i.GetIsLocked);
			Assert.Equal(VillainLibrary.rowIds.BEAST, beast.GetHeroType);
			Assert.Equal(DataManager.GetVillainDataByID(VillainLibrary.rowIds.BEAST)._Name, beast.m_title.text);
			Assert.All(items.Where(i => i != beast), i => Assert.Equal("???", i.m_title.text));

			// A villain first met after the catalogue was shown is drawn in full when it opens again.
			Tap("VillainClose");
			GameSaveSystem.Instance.VillainsInfo.SetIsNewVillain(VillainLibrary.rowIds.FANG, false);
			Tap("VillainsButton");
			// The items array from the first opening is used again, so the test relies on the same
			// item objects being redrawn when the catalogue reopens.
			PopupVillainInfoItem fang = items.Single(i => i.GetHeroType == VillainLibrary.rowIds.FANG);
			Assert.Equal(DataManager.GetVillainDataByID(VillainLibrary.rowIds.FANG)._Name, fang.m_title.text);
			// A seen villain is drawn white and an unseen one black.
			Assert.Equal(Color.white, fang.m_heroSprite.color);
			Assert.Equal(Color.black, items.Single(i => i.GetHeroType == VillainLibrary.rowIds.ALIEN).m_heroSprite.color);
		}

		[Fact]
		public void AchievementsButtonSignsInAndShowsTheReportedProgress()
		{
			BootWith(() => { });
			GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.BoosterItemPurchased, 1);
			// The step that finishes an achievement is reported before the achievement leaves the list.
			GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelCompleted, 1);
			// The user is signed out first so that the tap below has to sign in again before it
			// prints progress.
			NPBinding.GameServices.LocalUser.SignOut((ok, error) => { });
			string printed = World.Printed(() => Tap("AchievementsButton"));
			Assert.True(NPBinding.GameServices.LocalUser.IsAuthenticated);
			// One of ten booster purchases is printed as 10% (1/10).
			Assert.Contains("BOOSTER_SHOPPER: 10% (1/10)", printed);
			Assert.Contains("BEGINNER_COMMANDER: 100% (1/1) unlocked", printed);
		}

		[Fact]
		public void WorldMapShowsStarsAndLocksALockedLevelDoesNotOpenAndBackShowsTheTitleMenu()
		{
			BootWith(() =>
			{
				// Turning off first launch sends the title tap to the world map, not to the
				// tutorial battle.
				GameSaveSystem.Instance.GameSettings.SetFirstTimeLaunch(false);
				GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_1, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_1);
				GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL, MapLevelStarAchievement.STAR_2);
			});
			Assert.True(Find("PressToStart") != null);
			Tap("InputReceiver", 1, 2f);
			Assert.Null(Find("PressToStart"));
			LevelCard[] cards = UnityEngine.Object.FindObjectsOfType<LevelCard>();
			Assert.Equal(15, cards.Length);
			// star01 marks an earned star and star02 an unearned one: one star on easy, two on
			// normal, none on hard.
			Assert.Equal(new[] { "star01", "star02", "star02" }, new[] { "Star1", "Star2", "Star3" }.Select(s => cards[0].m_labelDiffEasy.transform.Find(s).GetComponent<tk2dBaseSprite>().spriteName));
			Assert.Equal(new[] { "star01", "star01", "star02" }, new[] { "Star1", "Star2", "Star3" }.Select(s => cards[0].m_labelDiffNormal.transform.Find(s).GetComponent<tk2dBaseSprite>().spriteName));
			Assert.Equal(new[] { "star02", "star02", "star02" }, new[] { "Star1", "Star2", "Star3" }.Select(s => cards[0].m_labelDiffHard.transform.Find(s).GetComponent<tk2dBaseSprite>().spriteName));
			// The third card found shows its lock and the second does not.
			Assert.True(cards[2].m_lockedObj.activeSelf);
			Assert.False(cards[1].m_lockedObj.activeSelf);

			Tap("MapRight");
			Tap("MapRight");
			Tap("LevelButton", 3);
			// The tap on a locked level opens no popup at all.
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<PopupBase>());

			// The picker's back button brings back the title menu and its buttons.
			Tap("BackButton", 1, 2f);
			Assert.True(Find("PressToStart") != null);
			Tap("SettingsButton");
			Assert.IsType<PopupSettings>(TopPopup());
		}

		[Fact]
		public void FirstLaunchTitleTapStartsTheTutorial()
		{
			BootWith(() => { });
			// With fresh saves it is still a first launch, so the title tap starts level 1 on easy
			// and clears the flag.
			Tap("InputReceiver");
			Assert.Equal(GameScene.GAME_BATTLE, GameController.GetCurrentScene);
			Assert.Equal(GameMapLevel.LEVEL_1, GameController.SelectedGameMapLevel);
			Assert.Equal(MapLevelDifficulty.EASY, GameController.SelectedMapDifficulty);
			Assert.False(GameSaveSystem.Instance.GameSettings.FIRST_TIME_LAUNCH);
		}

		[Fact]
		public void LevelPopupUnlocksDifficultiesByStarsAndFightTakesTheChosenBooster()
		{
			BootWith(() =>
			{
				GameSaveSystem.Instance.GameSettings.SetFirstTimeLaunch(false);
				// Three stars on easy unlock normal, and normal having no stars keeps hard locked.
				// Level 10 is set so that the map opens far from level 1.
				GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_1, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_3);
				GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_10, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_1);
				GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.POWER_SERUM, 2);
			});
			Tap("InputReceiver", 1, 2f);
			// The map opens at the last level reached; level 1 is pages back.
			for (int i = 0; i < 20 && Find("LevelButton").transform.position.x < -6.4f; i++)
			{
				Tap("MapLeft", 1, 0.2f);
			}
			Tap("LevelButton", 1);
			PopupLevelSelection popup = Assert.IsType<PopupLevelSelection>(TopPopup());
			Assert.True(Find("NormalCard").GetComponent<Collider>().enabled);
			Assert.False(Find("HardCard").GetComponent<Collider>().enabled);
			Assert.Equal("star01", Sprite("EasyCard/Star3"));
			Assert.Contains(popup.m_villainScrollableArea.GetComponentsInChildren<tk2dBaseSprite>(), s => s.name == "VillainCard(Clone)");

			Tap("NormalFight");
			Assert.IsType<PopupSelectBooster>(TopPopup());
			Assert.Equal("2", Text("Serum/Count"));
			Tap("Serum");
			// Fight spends the selected serum (2 to 1) and sets the hero-power boost from the
			// settings. The point boost stays 0 and the battle scene loads on normal.
			Tap("BoosterFight", 1, 0.1f);
			Assert.Equal(1, GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number);
			Assert.Equal(GameController.Instance.settings.boosterHeroPowerValue, GameController.Instance.LevelBoostHeroPower);
			Assert.Equal(0, GameController.Instance.LevelBoostHeroPoint);
			Assert.Equal(GameScene.GAME_BATTLE, GameController.GetCurrentScene);
			Assert.Equal(MapLevelDifficulty.NORMAL, GameController.SelectedMapDifficulty);
		}
	}
}
