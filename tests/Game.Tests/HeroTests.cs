using System;
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Heroes in battle: building heroes, fights, upgrade and sell, special skills, winning.
	[Collection("World")]
	public class HeroTests
	{
		// A level loaded as the level popup does, once the screen transition has opened.
		static void StartLevel(GameMapLevel level, MapLevelDifficulty difficulty, Action beforeLoad = null)
		{
			World.Reset();
			World.Boot(4f);
			if (beforeLoad != null)
			{
				beforeLoad();
			}
			GameController.SetGameBattleProperty(level, difficulty);
			GameController.LoadScene(GameScene.GAME_BATTLE);
			EngineLoop.RunSeconds(1f);
			for (int i = 0; i < 40 && GameObject.Find("InputBlock").GetComponent<Collider>().enabled; i++)
			{
				EngineLoop.RunSeconds(0.25f);
			}
			// The level seeds the generator from the clock; a fixed seed makes the fights repeat.
			UnityEngine.Random.seed = 1;
		}

		// The hero's body; its panel's buttons slide out for a moment after.
		static void TapHero(string name)
		{
			World.Tap(GameObject.Find(name + "/Flags/Body"));
			EngineLoop.RunSeconds(0.5f);
		}

		static int HeroPoints
		{
			get { return IngameResourceHudManager.Instance.GetBlueGemNumber(); }
		}

		[Fact]
		public void BuildingAHeroSpendsItsCostAndItKillsAVillainThatWalksIntoItsRange()
		{
			StartLevel(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
			int start = HeroPoints;

			Superhero titan = World.Build("Lane1", SuperheroLibrary.rowIds.IRON_TITAN);
			EngineLoop.RunSeconds(1f);

			Assert.Equal(start - DataManager.GetSuperheroDataByID(SuperheroLibrary.rowIds.IRON_TITAN)._Cost, HeroPoints);
			Assert.False(GameObject.Find("Lane1").GetComponent<Tile>().IsEnable);
			int afterBuild = HeroPoints;
			// The first villain (a Black Fang) walks the path over the lane tile; the hero holds it up and
			// kills it, and its loot of hero points flies to the HUD.
			for (int i = 0; i < 120 && HeroPoints <= afterBuild; i++)
			{
				EngineLoop.RunSeconds(1f);
			}
			Assert.True(titan.IsAlive());
			Assert.True(HeroPoints > afterBuild);
			Assert.Equal(1, GameSaveSystem.Instance.Achievement.GetGameAchievementTrackCountByType(GameAnalyticTrackType.EnemyDefeated));
		}

		[Fact]
		public void AVillainThatWalksOutOfAHerosRangeAliveIsNoLongerHeldUpByIt()
		{
			StartLevel(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
			Superhero hot = World.Build("Platform2", SuperheroLibrary.rowIds.HOT_FIRE);
			// The first villain is targeted (held up) by the hero, then walks on out of its range alive.
			Villain fang = null;
			Assert.True(World.RunUntil(() => (fang = UnityEngine.Object.FindObjectsOfType<Villain>().FirstOrDefault(v => v.GetNumberOfHoldUpActors() > 0)) != null, 30f));
			Assert.True(World.RunUntil(() => !hot.ColliderController.signActorsId.Contains(fang.id), 30f));
			EngineLoop.RunSeconds(0.5f);
			Assert.True(fang.IsAlive());
			Assert.Equal(0, fang.GetNumberOfHoldUpActors());
		}

		// Kills every live villain through a hit, as the game's own damage does.
		static void KillVillains()
		{
			ActiveSkill bomb = Skill(ActiveSkillLibrary.rowIds.BOOSTER_BOMB);
			foreach (Villain villain in UnityEngine.Object.FindObjectsOfType<Villain>())
			{
				villain.HitBy(null, bomb, 100000f, false, false);
			}
		}

		[Fact]
		public void AWonLevelSavesABetterStarResultAddsItsRewardsAndShowsTheUnlockedHeroesInTheMenu()
		{
			StartLevel(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY);
			GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY, MapLevelStarAchievement.STAR_1);
			int gold = GameSaveSystem.Instance.BankInfo.GOLD;
			int gems = GameSaveSystem.Instance.BankInfo.GEM;
			int boosters = Boosters();

			string printed = World.Printed(() =>
			{
				for (int i = 0; i < 120 && ResultPopup() == null; i++)
				{
					KillVillains();
					EngineLoop.RunSeconds(1f);
				}
			});
			PopupGameResult result = ResultPopup();
			Assert.NotNull(result);
			EngineLoop.RunSeconds(4f);

			// Every shield left: three stars, saved over the one-star record, counted as a three-star win.
			Assert.Equal("starbig01", result.m_star3.spriteName);
			Assert.Equal(MapLevelStarAchievement.STAR_3, GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_2, MapLevelDifficulty.EASY));
			Assert.Equal(1, GameSaveSystem.Instance.Achievement.GetGameAchievementTrackCountByType(GameAnalyticTrackType.GameLevelThreeStarCompleted));
			Assert.Equal(0, GameSaveSystem.Instance.Achievement.GetGameAchievementTrackCountByType(GameAnalyticTrackType.GameLevelOneStarCompleted));
			// REWARD_2_EASY: 450-600 coins, 1-3 gems and one booster.
			int coins = GameSaveSystem.Instance.BankInfo.GOLD - gold;
			Assert.InRange(coins, 450, 600);
			Assert.Equal(coins.ToString(), result.m_reward1Text.text);
			Assert.Contains("stars=3, coins=" + coins + ",", printed);
			Assert.InRange(GameSaveSystem.Instance.BankInfo.GEM - gems, 1, 3);
			Assert.Equal(boosters + 1, Boosters());

			World.Tap(result.m_continueButton.gameObject);
			EngineLoop.RunSeconds(8f);
			Assert.Equal("MainMenu", Application.loadedLevelName);
			PopupHeroUnlock unlock = UnityEngine.Object.FindObjectOfType<PopupHeroUnlock>();
			Assert.NotNull(unlock);
			Assert.Equal(GameUtils.GetHeroSpriteNameByType(SuperheroLibrary.rowIds.FROZEN_ICE), unlock.m_heroSprite.spriteName);
			// Opened once: a later entry to the menu has no unlock to show.
			Assert.False(GameController.Instance.ShowNewUnlockedSuperherosIfAny());
			World.Tap(unlock._recruitNowButton.gameObject);
			EngineLoop.RunSeconds(2f);
			PopupShopNew shop = UnityEngine.Object.FindObjectOfType<PopupShopNew>();
			Assert.NotNull(shop);
			Assert.True(shop.m_scrollHeroes.activeSelf);
		}

		[Fact]
		public void TheHeroPanelUpgradesForTheLevelingCostAndSellsForTheRefundFreeingTheTile()
		{
			StartLevel(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			// A hero is upgraded in battle up to the level bought for it in the upgrade screen.
			GameSaveSystem.Instance.HeroesInfo.SetHeroLevel(SuperheroLibrary.rowIds.HOT_FIRE, 2);
			Superhero hero = World.Build("Platform2", SuperheroLibrary.rowIds.HOT_FIRE);
			EngineLoop.RunSeconds(1f);
			int points = HeroPoints;
			StatLibraryRow level1 = DataManager.GetCurrentSuperheroStat(hero.uid, 1);
			StatLibraryRow level2 = DataManager.GetCurrentSuperheroStat(hero.uid, 2);
			ActorControlPanelManager panel = ActorControlPanelManager.Instance;

			TapHero("HotFire");
			Assert.True(panel.IsShow);
			Assert.Equal(level1._LevelingCost.ToString(), panel.textUpgrade.text);
			Assert.Equal(level1._SellingCost.ToString(), panel.textSell.text);
			World.Tap(panel.btnUpgrade);
			EngineLoop.RunSeconds(1f);
			Assert.Equal(points - level1._LevelingCost, HeroPoints);
			Assert.Equal(2, hero.level);
			Assert.Equal(level2._Health, hero.stats.MaxHP);
			Assert.Equal("MAX", hero.GetComponentInChildren<LevelText>().textMesh.text);

			TapHero("HotFire");
			World.Tap(panel.btnUpgrade);
			Assert.Equal(2, hero.level);
			Assert.Equal(points - level1._LevelingCost, HeroPoints);
			TapHero("HotFire");
			Assert.Equal(level2._SellingCost.ToString(), panel.textSell.text);
			World.Tap(panel.btnSell);
			EngineLoop.RunSeconds(1f);
			Assert.Equal(points - level1._LevelingCost + level2._SellingCost, HeroPoints);
			Assert.False(hero.gameObject.activeInHierarchy);
			Assert.True(GameObject.Find("Platform2").GetComponent<Tile>().IsEnable);
		}

		[Fact]
		public void TappingAHeroWhoseSpecialSkillIsReadyFiresAllItsShotsBehindTheComicBanner()
		{
			// Hot Fire, where the villains come in range: its special skill, Rain of Fire, is not cast at
			// once but readied for the next attack, which loops its skill clip for five shots.
			StartLevel(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			Superhero hot = World.Build("Platform2", SuperheroLibrary.rowIds.HOT_FIRE);
			Assert.True(World.RunUntil(() => hot.SkillController.IsSpecialSkillReadyToUse(), 60f));

			World.Tap(hot.ColliderController.bodyFlag.gameObject);
			// The banner shows the hero and names the special skill while the battle waits.
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("HotFire", ComicStyleEffectManager.Instance.spritePortrait.spriteName);
			Assert.Equal("Rain of Fire", ComicStyleEffectManager.Instance.textSkillName.text);
			Assert.False(ActorControlPanelManager.Instance.IsShow);
			int shots = 0;
			// Play resumes, the shots are fired and the skill goes on cooldown.
			Assert.True(World.RunUntil(() =>
			{
				shots = Math.Max(shots, hot.SkillController.SpecialSkill.GetCastCount());
				return !hot.SkillController.SpecialSkill.Skill.IsReady;
			}, 10f));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(hot.SkillController.SpecialSkill.Skill.NumberOfShots, shots);
			Assert.False(hot.SkillController.IsUsingSpecialSkill());
		}

		// Actors placed away from the paths, their AI off, so only the hits below touch them.
		static T Place<T>(T actor) where T : Actor
		{
			actor.activeAIControl = false;
			return actor;
		}

		static Superhero PlaceHero(SuperheroLibrary.rowIds id, float x)
		{
			return Place(FactoryController.Instance.SpawnSuperhero(id, 1, 1, new Vector2(x, 0f), LevelController.Instance.superheroContainer));
		}

		static Villain PlaceVillain(VillainLibrary.rowIds id, float x)
		{
			return Place(FactoryController.Instance.SpawnVillain(id, 1, new Vector2(x, 0f), LevelController.Instance.villainContainer));
		}

		static ActiveSkill Skill(ActiveSkillLibrary.rowIds row)
		{
			return FactoryController.GetActiveSkill(ActiveSkillLibrary.Instance.GetRow(row));
		}

		// An instant skill caster from the pool, cast by the given actor at a spot.
		static void CastAt(Actor caster, ActiveSkillLibrary.rowIds row, Actor at, float damage)
		{
			ActiveSkillInstant instant = ObjectPoolManager.Instance.GetObjectByName<GameObject>("Skill-Instant").GetComponent<ActiveSkillInstant>();
			instant.SetActiveSkill(Skill(row), caster.id);
			instant.Skill.IsReady = true;
			Assert.True(instant.Cast(damage, at.GetBodyBase(), at.GetBodyBase(), false, false));
			EngineLoop.RunSeconds(0.1f);
		}

		[Fact]
		public void AreaHitsAreFilteredByTeamAndCategoryAndCappedByMaxTargets()
		{
			StartLevel(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			Superhero caster = PlaceHero(SuperheroLibrary.rowIds.CRAZY_DINO, 40f);
			Superhero ally = PlaceHero(SuperheroLibrary.rowIds.HOT_FIRE, 38.8f);
			Villain near = PlaceVillain(VillainLibrary.rowIds.ALIEN, 41f);
			Villain farther = PlaceVillain(VillainLibrary.rowIds.ALIEN, 41.3f);
			Villain outside = PlaceVillain(VillainLibrary.rowIds.ALIEN, 45f);
			int full = near.stats.MaxHP;
			EngineLoop.RunSeconds(0.2f);

			// Claw attack: an oval 4 wide hitting every opponent in it, no ally, nothing outside it.
			CastAt(caster, ActiveSkillLibrary.rowIds.CRAZY_DINO_NORMAL_ATTACK_1, caster, 30f);
			Assert.Equal(new[] { full - 30, full - 30, full }, new[] { near.stats.CurrentHP, farther.stats.CurrentHP, outside.stats.CurrentHP });
			Assert.Equal(ally.stats.MaxHP, ally.stats.CurrentHP);
			Assert.Equal(caster.stats.MaxHP, caster.stats.CurrentHP);

			// A one-target attack hits only the body nearest its centre.
			CastAt(caster, ActiveSkillLibrary.rowIds.BOSS_GENERAL_NORMAL_ATTACK_1, near, 30f);
			Assert.Equal(new[] { full - 60, full - 30 }, new[] { near.stats.CurrentHP, farther.stats.CurrentHP });

			// An alliance buff reaches the ally only: invulnerable, so a later hit takes nothing.
			CastAt(caster, ActiveSkillLibrary.rowIds.IRON_TITAN_SKILL_ATTACK_1, ally, 0f);
			Assert.True(ally.HasSameEffect(SkillEffect.rowIds.INVULNERABLE));
			ally.HitBy(near, Skill(ActiveSkillLibrary.rowIds.ALIEN_NORMAL_ATTACK_1), 50f, false, false);
			Assert.Equal(ally.stats.MaxHP, ally.stats.CurrentHP);
		}

		[Fact]
		public void StatusEffectsLastTheirDurationAndSpareTheImmune()
		{
			StartLevel(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			Villain alien = PlaceVillain(VillainLibrary.rowIds.ALIEN, 40f);
			Villain beast = PlaceVillain(VillainLibrary.rowIds.BEAST, 44f);
			ActiveSkill stun = Skill(ActiveSkillLibrary.rowIds.IRON_TITAN_NORMAL_ATTACK_1);
			ActiveSkill poison = Skill(ActiveSkillLibrary.rowIds.POISON_LADY_NORMAL_ATTACK_1);

			// Stun for 2 seconds; the beast is immune to it.
			alien.HitBy(null, stun, 0f, false, true);
			beast.HitBy(null, stun, 0f, false, true);
			Assert.True(alien.HasSameEffect(SkillEffect.rowIds.STUN));
			Assert.False(beast.HasSameEffect(SkillEffect.rowIds.STUN));
			EngineLoop.RunSeconds(2.5f);
			Assert.False(alien.HasSameEffect(SkillEffect.rowIds.STUN));
			// A stun again while one lasts starts its 2 seconds anew.
			alien.HitBy(null, stun, 0f, false, true);
			EngineLoop.RunSeconds(1.5f);
			alien.HitBy(null, stun, 0f, false, true);
			EngineLoop.RunSeconds(1f);
			Assert.True(alien.HasSameEffect(SkillEffect.rowIds.STUN));
			EngineLoop.RunSeconds(1.5f);
			Assert.False(alien.HasSameEffect(SkillEffect.rowIds.STUN));

			// Poison takes a tenth of the full health at each full second while its 3 seconds last (the
			// end at 3 s comes before that second's tick), then stops.
			// The beast, poisoned a second later, keeps its own poison when the alien's ends.
			int full = alien.stats.MaxHP;
			int beastFull = beast.stats.MaxHP;
			alien.HitBy(null, poison, 0f, false, true);
			EngineLoop.RunSeconds(1.05f);
			Assert.Equal(full - full / 10, alien.stats.CurrentHP);
			beast.HitBy(null, poison, 0f, false, true);
			EngineLoop.RunSeconds(3f);
			Assert.False(alien.HasSameEffect(SkillEffect.rowIds.POISON));
			Assert.Equal(full - 2 * (full / 10), alien.stats.CurrentHP);
			EngineLoop.RunSeconds(1f);
			Assert.False(beast.HasSameEffect(SkillEffect.rowIds.POISON));
			Assert.Equal(beastFull - 2 * (beastFull / 10), beast.stats.CurrentHP);
			// A hit without its effect roll takes damage only.
			alien.HitBy(null, stun, 25f, false, false);
			Assert.Equal(full - 2 * (full / 10) - 25, alien.stats.CurrentHP);
			Assert.False(alien.HasSameEffect(SkillEffect.rowIds.STUN));
			// Killed while poisoned, it stays dead through the poison's next tick.
			alien.HitBy(null, poison, 0f, false, true);
			alien.HitBy(null, stun, 100000f, false, false);
			EngineLoop.RunSeconds(1.1f);
			Assert.Equal(0, alien.stats.CurrentHP);
			Assert.False(alien.IsAlive());
		}

		[Fact]
		public void CrimsonRaysUltraBlastStoppedWhileItsBeamStillGrowsReturnsToThePool()
		{
			StartLevel(GameMapLevel.LEVEL_1, MapLevelDifficulty.NORMAL);
			Superhero hero = PlaceHero(SuperheroLibrary.rowIds.CRIMSON_RAY, 40f);
			ActiveSkillRay blast = (ActiveSkillRay)hero.SkillController.SpecialSkill;
			blast.Skill.IsReady = true;
			Assert.True(blast.Cast(0f, hero.GetBodyBase(), hero.GetBodyBase(), FaceDirection.Right, false, false));
			GameObject beam = GameObject.Find("Ray-UltraBlast");
			blast.Stop();
			// The beam turns back at full extension instead of holding there.
			Assert.True(World.RunUntil(() => !beam.activeSelf, 2f));
		}

		static int Boosters()
		{
			GameSaveBoosterInventory inventory = GameSaveSystem.Instance.BoosterInventoryInfo;
			return inventory.BOMB.Number + inventory.POWER_SERUM.Number + inventory.GEM.Number;
		}

		static PopupGameResult ResultPopup()
		{
			return UnityEngine.Object.FindObjectOfType<PopupGameResult>();
		}
	}
}
