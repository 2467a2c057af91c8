/*
 * Runs one tower-defense level from setup to result. Initialize connects the cameras, tap input,
 * build panel and HUD callbacks and loads the waves for the chosen difficulty; a three-second
 * countdown coroutine then calls StartGame, which starts the first wave's preparation timer.
 * SpawnVillainsWave launches one spawn coroutine per enemy group and immediately starts the next
 * wave's timer. Villains that die or reach the destination raise villainCounter and call
 * CheckWinningCondition, which runs the GameOver coroutine once shields are gone or every counted
 * villain is done. Building, upgrading and selling heroes spend or refund blue gems and keep
 * builtTiles and _superheroSummonedList, which Clean empties.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Popup;
using Google2u;
using UnityEngine.Analytics;

/// <summary>
/// Class for control the entire game level.
/// </summary>
public class LevelController : MonoSingleton<LevelController>
{
    //============================== CONSTANT VARIABLE ================================
    protected const int INITIAL_LEVEL = 1;

    //============================== INSPECTOR VARIABLE ================================

    /// <summary>
    /// The parent of created superhero.
    /// </summary>
    public GameObject superheroContainer;

    /// <summary>
    /// The parent of created villain.
    /// </summary>
    public GameObject villainContainer;

    /// <summary>
    /// Supplies the build list, the waves per difficulty, the starting gems and shields, the boost
    /// values and the manual-spawn reward. Both setup and the result screen read it.
    /// </summary>
    public LevelConfiguration levelConfiguration;
    public GameMapLevel m_GameMapLevel;

    //============================== PROPERTY ================================

    /// <summary>
    /// The main camera.
    /// </summary>
    public Camera MainCamera { get; set; }

    /// <summary>
    /// The UI camera.
    /// </summary>
    public Camera UICamera { get; set; }

    //============================== GLOBAL VARIABLE ================================

    /// <summary>
    /// The list of wave that will be appear in level.
    /// </summary>
    protected LevelWave[] waves;

    /// <summary>
    /// The current wave.(current wave of the wave list)
    /// </summary>
    protected LevelWave currentWave;

    /// <summary>
    /// The current wave number.
    /// </summary>
    protected int currentWaveNumber;

    /// <summary>
    /// The dictionary of built tiles, use for cache.
    /// </summary>
    protected Dictionary<int, Tile> builtTiles;

    /// <summary>
    /// The list of superhero summoned.
    /// </summary>
    protected List<Actor> _superheroSummonedList;

    /// <summary>
    /// The total villain left in level.
    /// </summary>
    protected int totalVillains;

    /// <summary>
    /// Tracking total villain killed during level.
    /// </summary>
    protected int totalVillainsKilled;

    /// <summary>
    /// Counting villain that killed or arrived the destination.
    /// </summary>
    protected int villainCounter;

    /// <summary>
    /// Keep record player level start time.
    /// </summary>
    protected float levelStartTime;

    /// <summary>
    /// Holds the upgrade effect created by the latest OnUpgradeActor call. Each upgrade replaces it
    /// with a new one.
    /// </summary>
    protected OnUpgradeController onUpgradeCtrl;

    //============================== LIFE CYCLE ================================
    #region ##### Life Cycle #####

    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// Create another script to control internal mechanism.
    /// </summary>
    protected virtual void Awake()
    {
        // Awake only bootstraps the game controller. Level setup does not happen here; it waits
        // until Initialize is invoked.
        GameController.Bootstrap();
    }

    /// <summary>
    /// Initialize all attributes and components.
    /// </summary>
    public virtual void Initialize()
    {
        // Both containers are required. If either is missing, Initialize logs and returns before
        // any setup, so no input, panels, waves or music are set up.
        if (superheroContainer == null) {
            DebugManager.Error("superheroContainer not found.");
            return;
        }

        if (villainContainer == null) {
            DebugManager.Error("villainContainer not found.");
            return;
        }

        // The cameras are copied first, because the position helpers read MainCamera and UICamera.
        // SetupLevel runs last and creates the tile cache and hero list that OnBuildHero, selling
        // and Clean use.
        SetupCamera();
        SetupInput();
        SetupHeroPanel();
        SetupEvents();
        SetupLevel();

        GameHudController.EnabledIngameHud(true);

        // Music follows the difficulty: VERY_EASY plays MUSIC_2, NORMAL plays MUSIC_3, and every
        // other difficulty plays MUSIC_4.
        if (GameController.SelectedMapDifficulty == MapLevelDifficulty.VERY_EASY) {
            AudioManager.Instance.ChangeBGM(Music.MUSIC_2);
        } else if (GameController.SelectedMapDifficulty == MapLevelDifficulty.NORMAL) {
            AudioManager.Instance.ChangeBGM(Music.MUSIC_3);
        } else {
            AudioManager.Instance.ChangeBGM(Music.MUSIC_4);
        }

        // Only on a RELOAD scene does Initialize start the countdown itself. In any other scene,
        // the countdown and energy regeneration begin only when the public ReadyToStartGame is
        // called.
        if (GameController.GetCurrentScene == GameScene.RELOAD) {
            ReadyToStartGame();
        }
    }

    /// <summary>
    /// Clean all data when level controller was destroy.
    /// e.g: gameobject, event, attribute, etc.
    /// </summary>
    public virtual void Clean()
    {
        // StopCountdownPreparationNextWave and StopAllCoroutines halt pending wave timers, energy
        // regeneration, villain spawns and a running GameOver, so none of them touch the nulled
        // waves afterwards. The newly built OnTap delegate equals the registered one, because
        // delegates compare by target and method, so the removal matches.
        currentWave = null;
        waves = null;
        StopCountdownPreparationNextWave();
        StopAllCoroutines();
        MonoSingleton<InputController>.Instance.RemoveEvent(
            InputController.InputEventType.Click, new InputController.OnInputEvent(OnTap));
        MonoSingleton<InputController>.Instance.Clean();
        Singleton<FactoryController>.Instance.Clean();

        // The tile cache is null-guarded, so Clean can still clear it when SetupLevel never
        // created it.
        if (builtTiles != null) {
            builtTiles.Clear();
            builtTiles = null;
        }

        // This list is created in SetupLevel; calling Clean before Initialize has run will throw
        // here.
        _superheroSummonedList.Clear();
        // Setting the list to null after clearing means a later tap that builds a hero throws
        // until SetupLevel runs again.
        _superheroSummonedList = null;
    }
    #endregion

    //============================== METHODS ================================
    #region ##### Scene Setup #####

    /// <summary>
    /// Setup the camera.
    /// </summary>
    protected virtual void SetupCamera()
    {
        // Keeps the references in properties that the static position converters read through the
        // singleton instance.
        MainCamera = CameraController.MainCamera;
        UICamera = CameraController.UICamera;
    }

    /// <summary>
    /// Setup the input controller.
    /// </summary>
    protected virtual void SetupInput()
    {
        // OnTap receives the tap in screen coordinates; the booster branch converts it to world
        // space itself.
        InputController.Instance.Initialize();
        InputController.Instance.AddEvent(
            InputController.InputEventType.Click, new InputController.OnInputEvent(OnTap));
    }

    /// <summary>
    /// Setup the hero panel.
    /// </summary>
    protected virtual void SetupHeroPanel()
    {
        // The panel lists SuperheroBuildList and reports the chosen hero id to OnBuildHero, which
        // builds on Tile.SelectedTile.
        BuildPanelManager.Instance.Initialize(
            levelConfiguration.SuperheroBuildList,
            OnBuildHero
        );
    }

    /// <summary>
    /// Setup the event listener when hero panel clicked or skill button clicked.
    /// </summary>
    protected virtual void SetupEvents()
    {
        // These are plain assignments, not +=, so each manager ends up holding only this
        // controller's handler.
        ActorControlPanelManager.Instance.Initialize();
        ActorControlPanelManager.Instance.OnUpgradeEvent = OnUpgradeActor;
        ActorControlPanelManager.Instance.OnSellEvent = OnSellActor;

        IngameBoosterHudManager.Instance.OnClickBoosterDelegate = OnActivatedBoosterItem;

        FactoryController.Instance.onSuperheroSkillReadyDelegate = OnSuperheroSkillReadied;

        ComicStyleEffectManager.Instance.onCompletedCallback = OnActivateEffectCompleted;

        IngameEnemyDiscoverManager.Instance.onClickDiscoverItemDelegate = OnIntroduceNewVillain;
    }

    /// <summary>
    /// Setup the level wave, cache list of tile, hero, villain.
    /// Prepare to start the next level wave.
    /// </summary>
    protected virtual void SetupLevel()
    {
        // builtTiles maps a hero's actor id to the tile it stands on, so that selling the hero or
        // its death can enable the tile again.
        builtTiles = new Dictionary<int, Tile>();
        _superheroSummonedList = new List<Actor>();

        // Reseeded before the waves are loaded, so the rest of the level's Unity random calls use
        // the new seed.
        SeedRandomize();

        // Counters start fresh each level. currentWaveNumber is 1-based after the first
        // StartNextLevelWave call.
        currentWaveNumber = 0;
        totalVillainsKilled = 0;
        villainCounter = 0;
        // totalVillains is the target that villainCounter must reach for a win, counted over all
        // waves up front.
        waves = levelConfiguration.GetLevelWaves(GameController.SelectedMapDifficulty);
        totalVillains = GetTotalVillainsInWaves(waves);
        // Unscaled time is used so that fast-forward does not change the measured time. GameOver
        // reports the measured time as timeSecondUsed.
        levelStartTime = Time.unscaledTime;

        // The spawn button stays hidden until a wave's preparation time starts in
        // OnPreparationNextWave.
        GUIPanelManager.Instance.SetSpawnVillainWaveButtonAppearanceInDuration(false);

        // Both callbacks lead to SpawnVillainsWave; only the button path also pays the early-spawn
        // reward.
        GUIPanelManager.Instance.onSpawnVillain = SpawnVillainsWave;
        GUIPanelManager.Instance.onSpawnVillainButtonPressed = OnSpawnVillainsWavePressed;
        GUIPanelManager.Instance.SetPlaybackSpeedEventListener(OnPlaybackSpeedToggled);
        // The speed toggle stays hidden during the countdown; StartGame shows it.
        GUIPanelManager.Instance.HidePlaybackSpeedButton();

        IngameResourceHudManager.Instance.SetBlueGemNumberByTween(levelConfiguration.StartupNumberOfHeroPowers);
        IngameResourceHudManager.Instance.SetShieldNumberByTween(levelConfiguration.StartupNumberOfShields);
        // The HUD shows 0 of waves.Length. SpawnVillainsWave adds one for each wave it releases.
        IngameResourceHudManager.Instance.SetEnemyWaveNumber(0, waves.Length);

        PathController.Instance.Init();

        // These per-level counters are reset so that GameOver's checks for no melee or no ranged
        // heroes count this level only.
        GameSaveSystem.Instance.Achievement.ResetAchievement(GameAnalyticTrackType.HeroPointLevelCollected);
        GameSaveSystem.Instance.Achievement.ResetAchievement(GameAnalyticTrackType.MeleeSuperheroLevelSummoned);
        GameSaveSystem.Instance.Achievement.ResetAchievement(GameAnalyticTrackType.RangerSuperheroLevelSummoned);

        // Difficulty is reported 1-based by adding one to the enum value. Each boost flag is 1
        // when its configured amount is above zero.
        var eventName = "startLevel";
        Dictionary<string, object> eventData = new Dictionary<string, object>(){
            { "level", (int)GameController.SelectedGameMapLevel },
            { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
            { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
            { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 }
        };
        Analytics.CustomEvent(eventName, eventData);

    }
    /// <summary>
    /// Get the total units of villains in all wave.
    /// </summary>
    /// <param name="levelWaves"></param>
    /// <returns></returns>
    protected int GetTotalVillainsInWaves(LevelWave[] levelWaves)
    {
        // Counts entries in every group's enemies list across all waves. Each entry is one spawn
        // call in SpawnVillainsWithDelay, so the sum equals the number of villains the level
        // releases. Example: wave A has groups of 3 and 2 entries and wave B has one group of 4,
        // giving 9.
        int total = 0;
        foreach (var wave in levelWaves) {
            foreach (var subwave in wave.enemiesGroups) {
                total += subwave.enemies.Count;

            }
        }
        return total;
    }

    /// <summary>
    /// Seeds the random number generator for better randomness.
    /// </summary>
    private void SeedRandomize()
    {
        // UnityEngine.Random is reseeded from a fresh System.Random, so Unity's random sequence
        // differs from run to run instead of repeating.
        System.Random seedGenerator = new System.Random();
        Random.seed = seedGenerator.Next();
    }

    /// <summary>
    /// The game is ready to start, waiting 3 seconds countdown before the first level wave come.
    /// </summary>
    public virtual void ReadyToStartGame()
    {
        // Both coroutines are started by name. GameOver's StopCoroutine("RegenerateEnergy") works
        // only on coroutines started this way.
        StartCoroutine("WaitForGameStartCountdown");
        StartCoroutine("RegenerateEnergy");
    }

    /// <summary>
    /// Wait for 3 seconds game start countdown.
    /// </summary>
    /// <returns></returns>
    protected IEnumerator WaitForGameStartCountdown()
    {
        // The loop shows 3, 2 and 1, with a one-second wait after each. The final call with 0 then
        // starts the game, about three seconds after ReadyToStartGame.
        int countdown = 3;
        while (countdown > 0) {
            OnGameStartCountdown(countdown);
            yield return new WaitForSeconds(1);
            countdown--;
        }
        OnGameStartCountdown(countdown);
    }

    /// <summary>
    /// Heal Heropoint system in periodic increasing
    /// </summary>
    /// <returns></returns>
    protected IEnumerator RegenerateEnergy()
    {
        // Each pass waits four seconds and then starts a new instance of itself by name. The cycle
        // repeats until GameOver stops it by name or Clean stops all coroutines.
        yield return new WaitForSeconds(4);
        IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(0);

        GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.HeroPointCollected, 0);
        GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.HeroPointLevelCollected, 0);

        StartCoroutine("RegenerateEnergy");
    }

    /// <summary>
    /// Start the game. Start the first level wave.
    /// </summary>
    public virtual void StartGame()
    {
        // The speed toggle appears only once play begins, then the first wave's timer starts.
        GUIPanelManager.Instance.ShowPlaybackSpeedButton();
        StartNextLevelWave();
    }

    /// <summary>
    /// Start the next level wave in the vailable list.
    /// </summary>
    protected virtual void StartNextLevelWave()
    {
        // The spawn button is hidden while the wave's preparation timer runs.
        GUIPanelManager.Instance.SetSpawnVillainWaveButtonAppearanceInDuration(false);

        // Increase the wave number and gets the attributes.
        currentWaveNumber++;
        // The wave number is 1-based and maps to array index number - 1. With 3 waves, calls 1 to
        // 3 pick indices 0 to 2, and a fourth call only logs, leaving currentWave on the last wave
        // with no timer started.
        if (currentWaveNumber <= waves.Length) {
            currentWave = waves[currentWaveNumber - 1];
            CountdownForPreparationNextWave(currentWave.durationTime);

        } else {
            DebugManager.Log("No more wave to be start");
        }
    }

    /// <summary>
    /// Wait for the duration time before next.
    /// </summary>
    /// <param name="duration"></param>
    protected void CountdownForPreparationNextWave(float duration)
    {
        // Started by name with its argument, so StopCountdownPreparationNextWave can cancel it by
        // the same name.
        StartCoroutine("WaitForPreparationNextWave", duration);
    }

    /// <summary>
    /// Waiting for the preparation next wave time (in seconds), before spawning villains wave.
    /// </summary>
    /// <param name="duration"></param>
    protected IEnumerator WaitForPreparationNextWave(float duration)
    {
        // Waits the wave's durationTime in scaled time, so fast-forward shortens it and a pause
        // holds it.
        yield return new WaitForSeconds(duration);
        OnPreparationNextWave();
    }

    protected void StopCountdownPreparationNextWave()
    {
        // Stops every pending preparation wait started by name on this component.
        StopCoroutine("WaitForPreparationNextWave");
    }

    /// <summary>
    /// Event when preparing time is about to next wave,
    /// let player to decide to start immediately or not.
    /// </summary>
    protected void OnPreparationNextWave()
    {
        // Shows the spawn button for the wave's preparationTime. The GUI panel then reaches
        // SpawnVillainsWave through onSpawnVillain or onSpawnVillainButtonPressed, both set in
        // SetupLevel.
        GUIPanelManager.Instance.SetSpawnVillainWaveButtonAppearanceInDuration(true, currentWave.preparationTime);

        // Handle enemies discover for next wave.
        NewEnemiesDiscoverHandler(DataManager.GetVillainsByWave(currentWave));
    }
    #endregion

    #region ##### Geometry #####

    /// <summary>
    /// Find find object with tag "GameWorld" to be root transform.
    /// </summary>
    /// <returns>Root transform of game.</returns>
    public static Transform GetGameWorld()
    {
        // Returns null when no object carries the tag, so callers must handle a missing world
        // root.
        GameObject go = GameObject.FindWithTag("GameWorld");
        if (go != null) {
            return go.transform;
        }
        return null;
    }

    /// <summary>
    /// Calculate position from world position to UI position.
    /// </summary>
    /// <param name="position">The target world position.</param>
    /// <returns>The position that calculated.</returns>
    public static Vector3 WorldPositionToUIPosition(Transform target)
    {
        // Goes through screen space: the main camera projects the world point to pixels, and the
        // UI camera turns those pixels back into its own world space. Both cameras come from
        // SetupCamera, so this needs Initialize to have run.
        Vector3 screenPos = MonoSingleton<LevelController>.Instance.MainCamera.WorldToScreenPoint(target.position);
        return MonoSingleton<LevelController>.Instance.UICamera.ScreenToWorldPoint(screenPos);
    }

    /// <summary>
    /// Same conversion as the Transform overload, for a raw position.
    /// </summary>
    public static Vector3 WorldPositionToUIPosition(Vector3 pos)
    {
        Vector3 screenPos = MonoSingleton<LevelController>.Instance.MainCamera.WorldToScreenPoint(pos);
        return MonoSingleton<LevelController>.Instance.UICamera.ScreenToWorldPoint(screenPos);
    }

    /// <summary>
    /// Calculate position from UI position to world position.
    /// </summary>
    /// <param name="position">The target UI position.</param>
    /// <returns>The position that calculated.</returns>
    public static Vector3 UIPositionToWorldPosition(Transform target)
    {
        // Reverse path: the UI camera projects the point to pixels, and the main camera turns
        // those pixels into game-world space.
        Vector3 screenPos = MonoSingleton<LevelController>.Instance.UICamera.WorldToScreenPoint(target.position);
        return MonoSingleton<LevelController>.Instance.MainCamera.ScreenToWorldPoint(screenPos);
    }

    /// <summary>
    /// Same reverse conversion as the Transform overload, for a raw position.
    /// </summary>
    public static Vector3 UIPositionToWorldPosition(Vector3 pos)
    {
        Vector3 screenPos = MonoSingleton<LevelController>.Instance.UICamera.WorldToScreenPoint(pos);
        return MonoSingleton<LevelController>.Instance.MainCamera.ScreenToWorldPoint(screenPos);
    }
    #endregion

    #region ##### Event Handler #####

    /// <summary>
    /// The input tap event handler.
    /// </summary>
    /// <param name="tapPosition">The position of tap.</param>
    protected virtual void OnTap(Vector3 tapPosition)
    {
        // Check if player is using booster.
        if (IngameBoosterHudManager.Instance.IsActivated) {
            // An active booster takes the whole tap. The screen point is turned into a world point
            // for the bomb, and no panel or selection logic runs.
            Vector3 p = MainCamera.ScreenToWorldPoint(tapPosition);

            IngameBoosterHudManager.Instance.ConsumeBoosterBombAt(p);
            return;
        }

        // Check if control panel showing.
        if (ActorControlPanelManager.Instance.IsShow) {
            // An open actor panel is closed, and the tap does nothing else. A second tap is needed
            // to pick something new.
            ActorControlPanelManager.Instance.IsShow = false;
            return;
        }

        // Check if build panel showing.
        if (BuildPanelManager.Instance.IsShow) {
            // An open build panel is closed together with the tile highlights and selection, and
            // the tap ends there.
            HideHeroPanelAndTiles();

            return;
        }

        // Tiles are checked only when the actor handler did not handle the tap. That includes taps
        // on villains, since the actor handler returns false for non-superheroes.
        bool needNextFallbackInput = !ActorInputHandler(tapPosition);
        if (needNextFallbackInput)
            needNextFallbackInput = !TileInputHandler(tapPosition);
    }
    /// <summary>
    /// This the actor input handler for tap event.
    /// </summary>
    /// <param name="tapPosition">The position of tap.</param>
    protected virtual bool ActorInputHandler(Vector3 tapPosition)
    {
        // A RaycastHit2D converts to true only when a collider was hit, so this returns early when
        // no actor body is under the tap. The raycast is repeated below to get the hit itself.
        if (!InputController.CheckIntersectWithLayer(tapPosition, "ActorBody"))
            return false;

        RaycastHit2D hit = InputController.CheckIntersectWithLayer(tapPosition, "ActorBody");
        if (hit.transform != null) {
            ActorControlPanelManager.Instance.IsShow = false;

            // The actor is found from the Flag component on the tapped body collider, not from the
            // hit object directly.
            Actor actor = ActorColliderController.GetActorByActorBody(hit.transform.GetComponent<Flag>());
            if (actor.team == TeamType.Superhero) {
                Superhero superhero = (Superhero)actor;
                // The stat row for the hero's current level supplies the upgrade and sell prices
                // shown on the panel buttons.
                StatLibraryRow statRow = DataManager.GetCurrentSuperheroStat(superhero.uid, superhero.level);
                // If the special skill is ready, the tap fires it at once instead of opening the
                // control panel.
                if (superhero.SkillController.IsSpecialSkillReadyToUse()) {
                    OnSkillActor(superhero);

                } else {
                    ActorControlPanelManager.Instance.SetTarget(superhero);
                    ActorControlPanelManager.Instance.SetSkillButtonReadied(superhero.SkillController.SpecialSkill.Skill.IsReady);
                    ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.UPGRADE, superhero.IsUpgradeable);
                    ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.SKILL, superhero.SkillController.SpecialSkill.Skill.IsReady);
                    ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.SELL, true);
                    ActorControlPanelManager.Instance.SetButtonText(ActorControlButtonType.UPGRADE, statRow._LevelingCost.ToString());
                    ActorControlPanelManager.Instance.SetButtonText(ActorControlButtonType.SELL, statRow._SellingCost.ToString());
                    ActorControlPanelManager.Instance.IsShow = true;
                }

                // The build panel is closed on both paths, so only one panel is open after an
                // actor tap.
                BuildPanelManager.Instance.SetIsShow(false, HeroBuildType.NONE, Vector3.zero, Vector3.zero);

                return true;
            }

        }

        return false;
    }

    /// <summary>
    /// This the tile input handler for tap event.
    /// </summary>
    /// <param name="tapPosition">The position of tap.</param>
    protected bool TileInputHandler(Vector3 tapPosition)
    {
        // Only a tile that exists at the tap and reports itself touchable is selected. Tiles that
        // OnBuildHero disabled are presumably rejected here.
        if (!InputController.CheckIntersectWithLayer(tapPosition, "Tile"))
            return false;

        Tile tile = Tile.GetTileByPosition(tapPosition);
        if (tile != null && tile.CheckTouchable()) {
            // SelectedTile is the shared state that OnBuildHero reads when the player picks a hero
            // from the panel.
            Tile.SelectedTile = tile;
            Tile.ShowTileCategoryByType(tile.type);

            // Lane tiles open the LAND build list, and every other tile type opens the PLATFORM
            // list.
            HeroBuildType type = HeroBuildType.PLATFORM;
            if (tile.type == LocationType.Lane) {
                type = HeroBuildType.LAND;
            }
            BuildPanelManager.Instance.SetIsShow(true, type, tapPosition, tile.transform.position);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Event when game start countdown, show red color if reach 0.
    /// </summary>
    /// <param name="countdown"></param>
    protected void OnGameStartCountdown(int countdown)
    {
        // At 0, the final alert is shown and StartGame begins the first wave. Otherwise, 3 shows
        // string 71, 2 shows string 72, and any other count (that is, 1) shows string 73.
        if (countdown <= 0) {
            IngameAlertHudManager.Instance.ShowAlert(StringTable.GetString(56), InGameAlertType.ERROR);
            StartGame();
        } else {
            string message = string.Format(StringTable.GetString(55), countdown);
            switch (countdown) {
                case 3:
                    message = StringTable.GetString(71);
                    break;
                case 2:
                    message = StringTable.GetString(72);
                    break;
                default:
                    message = StringTable.GetString(73);
                    break;
            }
            IngameAlertHudManager.Instance.ShowAlert(message, InGameAlertType.MESSAGE);
        }
    }

    protected void OnPlaybackSpeedToggled(bool isToggled)
    {
        // The toggle sets double speed when on and normal speed when off. It also reports a
        // separate analytics event for each direction.
        GameController.Instance.PlaybackSpeed = (isToggled) ? 2.0f : 1.0f;

        if (isToggled) {
            var eventName = "onFastForward";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 }
            };
            Analytics.CustomEvent(eventName, eventData);
        } else {
            var eventName = "offFastForward";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 }
            };
            Analytics.CustomEvent(eventName, eventData);
        }
    }

    /// <summary>
    /// Check the game winning condition.
    /// If all of the villains have gotten killed means it's a winning,
    /// otherwise, losing.
    /// </summary>
    public void CheckWinningCondition()
    {
        // Shields are checked before villains, so when both conditions hold at once the level
        // counts as lost. Each call with a met condition starts its own GameOver coroutine.
        if (IngameResourceHudManager.Instance.GetShieldNumber() <= 0) {
            StartCoroutine(GameOver(false, 1));
        } else if (IsVillainsFinished()) {
            StartCoroutine(GameOver(true, 1));
        }
    }
    #endregion

    #region ##### Villain Control #####

    /// <summary>
    /// Check if the villains have been all killed or reached the destination.
    /// </summary>
    /// <returns></returns>
    protected bool IsVillainsFinished()
    {
        // The comparison uses >= rather than ==, so overshooting the total still ends the level.
        // Arrivals and kills both count.
        return (villainCounter >= totalVillains);
    }

    /// <summary>
    /// Ends the level, shows the result and records the achievements.
    /// </summary>
    protected virtual IEnumerator GameOver(bool isWin, float delay = 0)
    {
        // Regeneration stops and the speed resets before the delay, so the result screen opens at
        // normal speed.
        StopCoroutine("RegenerateEnergy");
        GameController.Instance.ResetPlaybackSpeed();

        // The time is taken before the delay, so the one-second wait in CheckWinningCondition's
        // call is not included in the reported time.
        float timeUsedForGameOver = Time.unscaledTime - levelStartTime;

        if (delay > 0) {
            yield return new WaitForSeconds(delay);
        }

        DebugManager.Log("Gameover, is winning: " + isWin);

        IngameEnemyDiscoverManager.Instance.UpdateEnemiesWasDiscovered();
        IngameEnemyDiscoverManager.Instance.ResetDiscoveredEnemyList();
        IngameEnemyDiscoverManager.Instance.SetVisible(false);

        // If no melee hero was summoned, NoMelee is recorded. Only when melee heroes exist and no
        // ranged one was summoned is NoRange recorded, so a level with neither records NoMelee
        // only.
        int numberOfMeleeSuperheroSummoned = GameSaveSystem.Instance.Achievement.GetGameAchievementTrackCountByType(GameAnalyticTrackType.MeleeSuperheroLevelSummoned);
        int numberOfRangeSuperheroSummoned = GameSaveSystem.Instance.Achievement.GetGameAchievementTrackCountByType(GameAnalyticTrackType.RangerSuperheroLevelSummoned);
        if (numberOfMeleeSuperheroSummoned == 0) {
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.NoMeleeSuperheroLevelSummoned, 1);
        } else if (numberOfRangeSuperheroSummoned == 0) {
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.NoRangeSuperheroLevelSummoned, 1);
        }

        GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelPlayed, 1);

        if (isWin) {

            PopupGameResult result = (PopupGameResult)PopupSystem.Instance.OpenPop(PopupType.GAME_RESULT, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);

            // The share of shields left picks the stars, tested from three stars down against the
            // settings. Example: 15 of 20 left gives 0.75. A share below the one-star threshold
            // leaves NONE. With zero starting shields, the float division gives infinity or NaN
            // instead of throwing.
            float shieldLeftInRate = (float)IngameResourceHudManager.Instance.GetShieldNumber() / (float)levelConfiguration.StartupNumberOfShields;
            MapLevelStarAchievement starAchievement = MapLevelStarAchievement.NONE;
            if (shieldLeftInRate >= GameController.Instance.settings.shieldRateOf3Star) {
                starAchievement = MapLevelStarAchievement.STAR_3;
                GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelThreeStarCompleted, 1);

            } else if (shieldLeftInRate >= GameController.Instance.settings.shieldRateOf2Star) {
                starAchievement = MapLevelStarAchievement.STAR_2;
                GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelTwoStarCompleted, 1);

            } else if (shieldLeftInRate >= GameController.Instance.settings.shieldRateOf1Star) {
                starAchievement = MapLevelStarAchievement.STAR_1;
                GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelOneStarCompleted, 1);
            }

            // The same reward list feeds the popup, the inventory loop and the analytics event
            // below.
            List<GameReward> gameRewards = DataManager.GetGameRewardsByLevel(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty);
            result.SetProperty(GameResult.WIN, starAchievement, gameRewards, null);

            bool saveOverwrite = false;

            MapLevelStarAchievement curSavedLevelStar = GameUtils.GetLevelStarByLevelNumber(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty);

            // The saved star is written when nothing was saved before, or when the new result has
            // more stars than the saved one; a worse or equal result keeps the saved record.
            if (curSavedLevelStar == MapLevelStarAchievement.NONE && (starAchievement == MapLevelStarAchievement.STAR_2 || starAchievement == MapLevelStarAchievement.STAR_3)) {
                saveOverwrite = true;
            }else if (starAchievement > curSavedLevelStar) {
                saveOverwrite = true;
            }else if (curSavedLevelStar == MapLevelStarAchievement.NONE) {
                saveOverwrite = true;
            }

            // Example: saved NONE and new NONE still writes through the last branch. Saved STAR_2
            // and new STAR_1 leaves the saved value as it is.
            if (saveOverwrite) {
                GameSaveSystem.Instance.LevelInfo.SetLevelStarByLevelNumber(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty, starAchievement);
            }

            // Cache the list of unlockable superhero.
            CheckAndCacheUnlockableSuperheros();

            // Each reward id is compared case-insensitively with the row-id names. Booster rewards
            // go to the inventory and coins and gems go to the bank. An id that matches none of
            // the listed names grants nothing here.
            for (int i = 0; i < gameRewards.Count; i++) {

                GameReward reward = gameRewards[i];

                if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.BOOSTER_BOMB.ToString().ToLower()))
                {
                    GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.BOMB, reward.Quantity);
                }else if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.BOOSTER_GEM_SERUM.ToString().ToLower())){
                    GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.GEM, reward.Quantity);
                } else if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.BOOSTER_POWER_SERUM.ToString().ToLower())){
                    GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.POWER_SERUM, reward.Quantity);
                }else if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.CURRENCY_COIN.ToString().ToLower())){
                    BankUIManager.Instance.AddCoin(reward.Quantity);
                }else if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.CURRENCY_GEM.ToString().ToLower())){
                    BankUIManager.Instance.AddGem(reward.Quantity);
                }else if (reward.Id.ToLower().Equals(Google2u.GameRewardType.rowIds.RANDOM_BOOSTER.ToString().ToLower()))
                {
                    
                }
            }

            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelCompleted, 1);

            // The event reads gameRewards[0], [1] and [2] as coins, the extra reward and gems. The
            // list therefore needs at least three entries; with fewer, indexing throws and ends
            // the coroutine before NumberOfGamePlayed is incremented. Stars are reported as the
            // enum value plus one.
            var eventName = "clearLevel";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                { "timeSecondUsed", timeUsedForGameOver },
                { "stars", (int)starAchievement + 1 },
                { "coins", gameRewards[0].Quantity },
                { "gems", gameRewards[2].Quantity },
                { "rewardID", gameRewards[1].Id },
                { "rewardQuantity", gameRewards[1].Quantity }
            };
            Analytics.CustomEvent(eventName, eventData);

        } else {
            // A loss only opens the failure popup and records the failure. No stars, saves or
            // rewards are applied.
            PopupSystem.Instance.OpenPop(PopupType.GAME_RESULT_FAILED, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GameLevelFailed, 1);

            var eventName = "failLevel";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                { "timeSecondUsed", timeUsedForGameOver }
                
            };
            Analytics.CustomEvent(eventName, eventData);
        }

        // Counted for both wins and losses, after all result handling has finished.
        GameController.Instance.NumberOfGamePlayed++;
    }

    /// <summary>
    /// Check the list of unlockable superhero on this map level,
    /// the result of this check will be cached on the game controller,
    /// to be use later for game map level.
    /// </summary>
    protected void CheckAndCacheUnlockableSuperheros()
    {
        // The result is copied into an array when stored.
        GameController.Instance.NewUnlockedSuperheros = DataManager.GetUnlockableSuperherosByLevel(GameController.SelectedGameMapLevel).ToArray();
    }
    #endregion

    #region ##### Superhero Data Control #####

    /// <summary>
    /// The event for handling when player select to build the hero.
    /// </summary>
    /// <param name="heroType"></param>
    protected virtual void OnBuildHero(SuperheroLibrary.rowIds heroId)
    {
        // A build needs a tile chosen by TileInputHandler. If the selection was cleared, the
        // choice is ignored with a warning.
        if (Tile.SelectedTile == null) {
            DebugManager.Warning("No tile selected, ignore the build.");
            return;
        }

        SuperheroLibraryRow superheroRow = DataManager.GetSuperheroDataByID(heroId);
        // Gems are checked before spawning. Example: cost 70 with 60 gems shows alert 46 and
        // spawns nothing.
        bool isAvailable = IngameResourceHudManager.Instance.GetBlueGemNumber() >= superheroRow._Cost;
        if (!isAvailable) {
            IngameAlertHudManager.Instance.ShowAlert(StringTable.GetString(46), InGameAlertType.WARNING);
            return;
        }

        DebugManager.Log("Build Superhero [{0}] at {1}", heroId, Tile.SelectedTile.ToString());

        // New heroes always start at INITIAL_LEVEL. Only the skill level comes from the player's
        // saved progress.
        int level = INITIAL_LEVEL;
        int skillLevel = GameUtils.GetHeroCurrentSkillLevelByType(heroId);

        Superhero superhero = Singleton<FactoryController>.Instance.SpawnSuperhero(heroId, level, skillLevel, Tile.SelectedTile, superheroContainer);
        if (superhero != null)
        {

            // LevelBoostHeroPower is applied as a damage modifier to every hero built in this
            // level.
            superhero.SkillController.AddMinusDamageModifier(levelConfiguration.LevelBoostHeroPower);
            // The cost is negated for the HUD. Example: cost 70 subtracts 70 and pops "-70" in
            // red.
            int amount = superheroRow._Cost * -1;
            IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(amount);

            PopupHUD hud = PopupHUD.CreatePopupHUD();
            hud.PopText(
                IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.transform.position,
                Helper.GetNumberWithSign(amount),
                TweenDirection.Up, 2f, 0.4f,
                true, Color.red
                );

            // Register the event.
            superhero.onDead -= OnSuperheroDead;
            // Removing the handler before adding it keeps OnSuperheroDead from being subscribed
            // twice.
            superhero.onDead += OnSuperheroDead;

            // Heroes on Platform tiles show no health bar; other tile types do.
            bool isCanShowHealthBar = (Tile.SelectedTile.type != LocationType.Platform);
            superhero.HUDController.ShowHealthBar(isCanShowHealthBar);

            Tile.SelectedTile.ShowSpecialEffect();
            // The tile is disabled and stored under the hero's actor id. Selling or death enables
            // it again. The ContainsKey guard avoids a duplicate-key exception.
            Tile.SelectedTile.IsEnable = false;

            if (!builtTiles.ContainsKey(superhero.id)) {
                builtTiles.Add(superhero.id, Tile.SelectedTile);
            }

            // This clears Tile.SelectedTile, so every use of the selected tile in this method
            // comes before this call.
            HideHeroPanelAndTiles();

            // BLOCKER counts as melee, and SHOOTER and SUPPORTER count as ranged. Other types
            // record nothing. The per-level counts feed GameOver's no-melee and no-ranged checks.
            switch (Helper.ParseEnum<HeroType.rowIds>(DataManager.GetSuperheroDataByID(superhero.uid)._HeroType))
            {
                case HeroType.rowIds.BLOCKER:
                    GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.MeleeSuperheroLevelSummoned, 1);
                    GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.MeleeSuperheroSummoned, 1);
                    break;

                case HeroType.rowIds.SHOOTER:
                case HeroType.rowIds.SUPPORTER:
                    GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.RangerSuperheroLevelSummoned, 1);
                    GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.RangerSuperheroSummoned, 1);
                    break;
            }

            // The list is what the power serum booster walks to reset skill cooldowns.
            _superheroSummonedList.Add(superhero);
        }

        // A failed spawn builds nothing, so it shows no name and reports no build.
        if (superhero == null) {
            return;
        }

        // The hero's name pops at its position converted to UI space, only after a successful
        // spawn.
        PopupHUD syncedHud = PopupHUD.CreatePopupHUD();
        syncedHud.PopText(
            WorldPositionToUIPosition(superhero.transform),
            superhero.actorName,
            TweenDirection.Center, 2f, 0.3f,
            true, Color.yellow
            );

        var eventName = "buildHero";
        Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                { "heroID", heroId.ToString() }
            };
        Analytics.CustomEvent(eventName, eventData);
    }

    /// <summary>
    /// Maxed heroes get a message only. Otherwise the current level's leveling cost is compared
    /// with the gems. Example: cost 120 with 150 gems subtracts 120 and raises the level by one;
    /// with 100 gems, alert 57 is shown.
    /// </summary>
    protected virtual void OnUpgradeActor(Actor targetActor)
    {
        string message = string.Empty;
        if (targetActor.IsUpgradeable)
        {
            StatLibraryRow statRow = DataManager.GetCurrentSuperheroStat(targetActor.uid, targetActor.level);
            if (statRow._LevelingCost <= IngameResourceHudManager.Instance.GetBlueGemNumber())
            {
                int amount = -statRow._LevelingCost;
                IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(amount);

                PopupHUD hud = PopupHUD.CreatePopupHUD();
                hud.PopText(
                    IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.transform.position,
                    Helper.GetNumberWithSign(amount),
                    TweenDirection.Up, 2f, 0.4f,
                    true, Color.red
                    );

                int nextLevel = targetActor.level + 1;
                DebugManager.Log("Upgrading {0} from level: [{1}] to [{2}]", targetActor.ToString(), targetActor.level, nextLevel);
                Singleton<FactoryController>.Instance.UpgradeActorLevel(targetActor, nextLevel);
                message = string.Format(StringTable.GetString(47), targetActor.actorName, nextLevel);
                IngameAlertHudManager.Instance.ShowAlert(message, InGameAlertType.MESSAGE);

                // A new effect is created on the hero each time, replacing the one held in
                // onUpgradeCtrl.
                onUpgradeCtrl = OnUpgradeController.CreateOnUpgradeEffect(targetActor.transform, "OnUpgradeEffect-Hero");
                onUpgradeCtrl.Play(null);


                var eventName = "levelUpHero";
                Dictionary<string, object> eventData = new Dictionary<string, object>(){
                    { "level", (int)GameController.SelectedGameMapLevel },
                    { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                    { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                    { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                    { "heroID", targetActor.uid },
                    { "heroLevel", nextLevel }
                };
                Analytics.CustomEvent(eventName, eventData);
            }else{
                DebugManager.Warning("Insufficient resources to leveling actor {0}", targetActor.ToString());
                message = StringTable.GetString(57);
                IngameAlertHudManager.Instance.ShowAlert(message, InGameAlertType.WARNING);
            }
        }
        else
        {
            // On the max-level path, the hero's saved unlock level is looked up for the log
            // message only.
            int currentLevel = GameUtils.GetHeroCurrentLevelByType(Helper.ParseEnum<SuperheroLibrary.rowIds>(targetActor.uid));
            DebugManager.Warning("{0} level reach max({1}/{2})", targetActor.ToString(), targetActor.level, currentLevel);
            message = string.Format(StringTable.GetString(48), targetActor.actorName);
            IngameAlertHudManager.Instance.ShowAlert(message, InGameAlertType.MESSAGE);
        }

        // The upgrade button is refreshed on every path, so it greys out when the new level is the
        // last one.
        ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.UPGRADE, targetActor.IsUpgradeable);
    }

    /// <summary>
    /// The cast assumes a superhero; ActorInputHandler only passes superheroes here.
    /// </summary>
    protected virtual void OnSkillActor(Actor targetActor)
    {
        DebugManager.Log("Use skill {0}", targetActor.ToString());
        Superhero superhero = (Superhero)targetActor;
        // A used skill pauses the game while the comic effect plays for 1.5 seconds.
        // ComicStyleEffectManager then calls OnActivateEffectCompleted, which unpauses.
        if (superhero.UseSkill()) {
            GameController.Instance.Pause(true);
            SuperheroLibraryRow heroRow = DataManager.GetSuperheroDataByID(targetActor.uid);
            MonoSingleton<ComicStyleEffectManager>.Instance.Play(heroRow._PrefabName, superhero.SkillController.SpecialSkill.Skill.Name, 1.5f);
            superhero.SkillController.StopSkillReadiedEffect();


            var eventName = "useHeroSkill";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                { "heroID", targetActor.uid },
            };
            Analytics.CustomEvent(eventName, eventData);
        }

        // The panel's skill button is marked not ready whether or not UseSkill succeeded.
        ActorControlPanelManager.Instance.SetSkillButtonReadied(false);
    }

    protected void OnSellActor(Actor targetActor)
    {
        DebugManager.Log("Selling {0}", targetActor.ToString());
        ActorControlPanelManager.Instance.IsShow = false;
        // Selling frees the hero's tile for another build, as a death does.
        if (builtTiles.ContainsKey(targetActor.id)) {
            builtTiles[targetActor.id].IsEnable = true;
            builtTiles.Remove(targetActor.id);
        }

        if (targetActor.team == TeamType.Superhero) {
            Superhero superhero = (Superhero)targetActor;
            StatLibraryRow statRow = DataManager.GetCurrentSuperheroStat(superhero.uid, superhero.level);
            // Superheroes refund their current level's selling cost; other actors are removed
            // without a refund.
            int amount = statRow._SellingCost;
            IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(amount);

            PopupHUD hud = PopupHUD.CreatePopupHUD();
            hud.PopText(
                IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.transform.position,
                Helper.GetNumberWithSign(amount),
                TweenDirection.Up, 2f, 0.4f,
                true, Color.green
                );

            string message = string.Format(StringTable.GetString(49), targetActor.actorName, amount);
            IngameAlertHudManager.Instance.ShowAlert(message, InGameAlertType.MESSAGE);

            var eventName = "sellHero";
            Dictionary<string, object> eventData = new Dictionary<string, object>(){
                { "level", (int)GameController.SelectedGameMapLevel },
                { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
                { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
                { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 },
                { "heroID", targetActor.uid}
            };
            Analytics.CustomEvent(eventName, eventData);

        }

        // The death handler is removed first, so OnSuperheroDead does not run for a sold hero and
        // the tile is not freed twice.
        targetActor.onDead -= OnSuperheroDead;
        targetActor.RemoveImmediately();
        _superheroSummonedList.Remove(targetActor);
    }

    protected void OnSuperheroSkillReadied(Actor superhero, bool isSkillReady)
    {
        // Turns the ready glow on or off to match the skill state that FactoryController reports.
        if (isSkillReady) {
            superhero.SkillController.PlaySkillReadiedEffect();
        } else {
            superhero.SkillController.StopSkillReadiedEffect();
        }

        // The panel's skill button changes only while the panel is open on this same hero.
        if (ActorControlPanelManager.Instance.IsShow && ActorControlPanelManager.Instance.GetTarget().Equals(superhero)) {
            ActorControlPanelManager.Instance.SetSkillButtonReadied(isSkillReady);
        }
    }

    protected void OnActivateEffectCompleted()
    {
        // Ends the pause started in OnSkillActor once the skill's comic effect finishes.
        GameController.Instance.Pause(false);
    }
    #endregion

    #region ##### Event Handler #####

    /// <summary>
    /// Handling event when superhero become dead.
    /// </summary>
    /// <param name="deadActor"></param>
    protected void OnSuperheroDead(Actor deadActor)
    {
        DebugManager.Log("{0} dead", deadActor.ToString());

        // The control panel closes when it is showing the hero that died.
        if (ActorControlPanelManager.Instance.CheckIsTargetingWithActorId(deadActor.id))
            ActorControlPanelManager.Instance.IsShow = false;

        // Enable the tile for new build.
        if (builtTiles.ContainsKey(deadActor.id)) {
            // The hero's tile is enabled and forgotten, so it can be built on again. No gems are
            // refunded on death.
            builtTiles[deadActor.id].IsEnable = true;
            builtTiles.Remove(deadActor.id);
        }

        // The dead hero is dropped from the list the power serum booster uses.
        _superheroSummonedList.Remove(deadActor);
    }

    private void OnSpawnVillainsWavePressed()
    {
        // The wave is spawned before the reward is paid.
        SpawnVillainsWave();

        if (levelConfiguration.RewardOfManualSpawnNextWave > 0) {
            // The reward scales with the share of preparation time left and is truncated by the
            // int cast. Example: reward 50 with 0.33 left gives 16.5, rounded down to 16 hero
            // points. The loot flies to the gem counter and is added in OnLootCollected.
            int lootHeroPowerQuantity = (int)(GUIPanelManager.Instance.m_InGameUIEnemyWave.GetTimerLeftInPercentage() * levelConfiguration.RewardOfManualSpawnNextWave);
            GameObject destination = IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.gameObject;
            Singleton<LootController>.Instance.CreateLoot(
                GUIPanelManager.Instance.m_InGameUIEnemyWave.transform.position,
                LootType.HeroPoint,
                lootHeroPowerQuantity,
                destination,
                OnLootCollected
            );
        }
    }

    /// <summary>
    /// Spawn the villains wave, wave by wave.
    /// </summary>
    public virtual void SpawnVillainsWave()
    {
        // The HUD wave counter goes up by one each time a wave is released.
        IngameResourceHudManager.Instance.AddSubtractEnemyWaveNumber(1);

        float delay = 0;
        // Delays add up, so groups start relative to the wave. Example: delayTimes of 0, 5 and 3
        // start groups at 0, 5 and 8 seconds, each in its own coroutine.
        foreach (var subWave in currentWave.enemiesGroups) {
            delay += subWave.delayTime;
            StartCoroutine(
                SpawnVillainsWithDelay(
                    subWave.enemies.ToArray(),
                    delay, subWave.mPathToSpawn)
            );
        }
        // The next wave's preparation timer starts at once, while this wave's groups are still
        // spawning.
        StartNextLevelWave();
    }

    /// <summary>
    /// Spawn the villains object, with delay for better villain walk randomness.
    /// </summary>
    /// <param name="villainsToBeSpawn">The list of villain will be spawn.</param>
    /// <param name="delay">The delay time in seconds.</param>
    protected IEnumerator SpawnVillainsWithDelay(LevelSubSubWave[] villainsToBeSpawn, float delay, PathEditorStyle path)
    {
        DebugManager.Warning("Spawn villains with delay {0}", delay);
        // After the group delay, one villain spawns per entry, one second apart. Example: 4
        // entries spawn at delay, +1, +2 and +3 seconds, followed by one more second before the
        // log.
        yield return new WaitForSeconds(delay);

        foreach (var villainToSpawn in villainsToBeSpawn) {
            // Each entry carries its own villain id and level; all entries in a group share the
            // group's path.
            SpawnVillainWithId(villainToSpawn.enemies, villainToSpawn.level, path);
            yield return new WaitForSeconds(1f);
        }

        DebugManager.Warning("Spawned {0} number of villains", villainsToBeSpawn.Length);
    }

    /// <summary>
    /// Spawn the villain object.
    /// </summary>
    /// <param name="villainId"></param>
    public void SpawnVillainWithId(VillainLibrary.rowIds villainId, int level, PathEditorStyle path)
    {
        // The villain spawns at the first point of the path, so the path must have at least one
        // point.
        Vector2[] villainPath = PathController.Instance.GetPathById(path);
        Villain villain = Singleton<FactoryController>.Instance.SpawnVillain(villainId, level, villainPath[0], villainContainer);

        if (villain != null) {

            // Register event for this villain.
            villain.onDead -= OnVillainDead;
            // Removing the handler before adding it keeps a villain from triggering OnVillainDead
            // twice.
            villain.onDead += OnVillainDead;

            villain.IsMoveable = true;
            villain.onArrivedDestination += VillainArrivedDestination;
            // The full path is handed over before movement starts.
            villain.SetDestinationPaths(villainPath);
            villain.StartMoving(true);

        }
    }
    protected void VillainArrivedDestination(Actor actor)
    {
        // Arrivals count only while shields remain. After the last shield breaks, further arrivals
        // are ignored here.
        if (actor != null && IngameResourceHudManager.Instance.GetShieldNumber() > 0) {
            Villain villain = (Villain)actor;
            DebugManager.Log("{0} arrived destination, deduct shield number by 1", villain.ToString());
            // The villain's shield-break power is subtracted. Example: power 2 with 10 shields
            // leaves 8.
            int amount = -villain.GetPowerOfShieldBreak();
            IngameResourceHudManager.Instance.AddSubtractShieldNumberByTween(amount);

            PopupHUD hud = PopupHUD.CreatePopupHUD();
            hud.PopText(
                IngameResourceHudManager.Instance.m_defendShieldSpriteAdv.m_text.transform.position,
                Helper.GetNumberWithSign(amount),
                TweenDirection.Up, 2f, 0.4f,
                true, Color.red
                );

            // Removing the death handler first means a villain that arrives is counted here only,
            // not as a kill.
            villain.onDead -= OnVillainDead;
            villain.RemoveImmediately();

            // Arrivals raise villainCounter but not totalVillainsKilled. Both count toward
            // finishing the level.
            villainCounter++;
            CheckWinningCondition();
        }
    }

    /// <summary>
    /// Handling event when villain become dead.
    /// </summary>
    /// <param name="deadActor"></param>
    protected void OnVillainDead(Actor deadActor)
    {
        // Kills count only while shields remain, so nothing is awarded or counted after a loss.
        if (deadActor != null && IngameResourceHudManager.Instance.GetShieldNumber() > 0) {

            // Notify to all actor that their target is dead.
            // This to avoid if dead actor is targer,
            // attacker still trying to reach dead body to attack.
            Singleton<FactoryController>.Instance.NotifyToAllExcludeActorId(deadActor.id);

            // The loot is the villain's own value plus the level's hero-point boost. Example: 10 +
            // 5 = 15. The gems are added only when the loot reaches the counter.
            int amount = deadActor.GetLoot() + levelConfiguration.LevelBoostHeroPoint;
            DebugManager.Log("{0} dead, gain {1} resources", deadActor.ToString(), amount);
            GameObject destination = IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.gameObject;

            Singleton<LootController>.Instance.CreateLoot(
                WorldPositionToUIPosition(deadActor.transform),
                LootType.HeroPoint,
                amount,
                destination,
                OnLootCollected
            );

            villainCounter++;
            // Each kill raises both the finish counter and the kill total.
            totalVillainsKilled++;

            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.EnemyDefeated, 1);

            CheckWinningCondition();
        }
    }

    /// <summary>
    /// Event will be fired when loot is collect.
    /// </summary>
    /// <param name="lootType">Loot type that collected.</param>
    /// <param name="quantity">Loot's quantity.</param>
    protected virtual void OnLootCollected(LootType lootType, int quantity)
    {
        // Only HeroPoint loot changes state. Any other type logs a warning and is dropped.
        switch (lootType) {
            case LootType.HeroPoint:
                // Collected points are added to the gems and to both the lifetime and per-level
                // achievement counters.
                IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(quantity);

                GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.HeroPointCollected, quantity);
                GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.HeroPointLevelCollected, quantity);

                PopupHUD hud = PopupHUD.CreatePopupHUD();
                hud.PopText(
                    IngameResourceHudManager.Instance.m_blueGemSpriteAdv.m_text.transform.position,
                    Helper.GetNumberWithSign(quantity),
                    TweenDirection.Up, 2f, 0.4f,
                    true, Color.green
                    );

                break;

            default:
                Debug.LogWarning(string.Format("Loot [{0}] not supported yet", lootType));
                break;
        }
    }
    #endregion

    protected virtual void NewEnemiesDiscoverHandler(List<VillainLibrary.rowIds> villainList)
    {
        // Each villain of the wave is offered to the discover manager. The logged count shows how
        // many it reports as new.
        foreach (var villainId in villainList) {
            IngameEnemyDiscoverManager.Instance.InsertNewDiscoverEnemy(villainId);
        }

        DebugManager.Log("Discover " + IngameEnemyDiscoverManager.Instance.NumberOfNewDiscoverEnemies() + " new enemies");

        // The discover button leads to OnIntroduceNewVillain through onClickDiscoverItemDelegate,
        // set in SetupEvents.
        IngameEnemyDiscoverManager.Instance.ShowDiscoverItemButton();
    }

    protected void OnIntroduceNewVillain(VillainLibrary.rowIds[] newVillainList)
    {
        DebugManager.Log("On introduce new villain");

        // The newly seen villains are marked as discovered and the pending list is cleared before
        // the popups open.
        IngameEnemyDiscoverManager.Instance.UpdateEnemiesWasDiscovered();
        IngameEnemyDiscoverManager.Instance.ResetDiscoveredEnemyList();

        // One queued popup opens for each new villain, and each popup's close calls
        // OnVillainIntroductionPopupClosed.
        for (int i = 0; i < newVillainList.Length; i++) {
            PopupVillainIntroduction pop = (PopupVillainIntroduction)PopupSystem.Instance.OpenPop(PopupType.VILLAIN_INTRODUCTION, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
            pop.SetVillainType(newVillainList[i]);
            pop.onPopupCloseCallback = OnVillainIntroductionPopupClosed;
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.EnemyDiscovered, 1);
        }

        // The game stays paused until the last queued introduction popup is closed.
        GameController.Instance.Pause(true);


        var eventName = "viewNewVillainsIntro";
        Dictionary<string, object> eventData = new Dictionary<string, object>(){
            { "level", (int)GameController.SelectedGameMapLevel },
            { "difficulty", (int)GameController.SelectedMapDifficulty + 1 },
            { "isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0 },
            { "isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0 }
        };
        Analytics.CustomEvent(eventName, eventData);

    }

    protected void OnVillainIntroductionPopupClosed()
    {
        // The game unpauses only when no popup is left on the stack, so closing one of several
        // popups keeps it paused.
        if (!PopupSystem.Instance.HasPopStack()) {
            GameController.Instance.Pause(false);
        }
    }

    protected void OnActivatedBoosterItem(GameItemBooster boosterItem)
    {
        // Only POWER_SERUM is handled here; it closes both panels and readies all skills. The bomb
        // booster is applied on the next tap in OnTap.
        switch (boosterItem)
        {
            case GameItemBooster.POWER_SERUM:
                ActorControlPanelManager.Instance.IsShow = false;
                HideHeroPanelAndTiles();
                InstantReadyAllSuperheroSkill();
                break;
        }
    }

    public void HideHeroPanelAndTiles()
    {
        // Clearing SelectedTile means a later build choice is ignored until another tile is
        // tapped.
        BuildPanelManager.Instance.SetIsShow(false, HeroBuildType.NONE);
        Tile.HideAllTiles();
        Tile.SelectedTile = null;
    }

    protected void InstantReadyAllSuperheroSkill()
    {
        // Resets the special-skill cooldown of every hero still in the list. Sold or dead heroes
        // were already removed from it.
        foreach (Actor hero in _superheroSummonedList)
        {
            hero.SkillController.InstantCooldownSpecialSkill();
        }
    }
}
