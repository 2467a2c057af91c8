/*
 * Runs application-level flow from a single persistent controller. It bootstraps itself and sets
 * up saves, HUD, audio, ads and dialogs in Initialize, maps scene names to GameScene values, and
 * sets up or cleans each scene as it loads or is left. LoadScene records the previous and current
 * scene in static fields, builds the scene name and loads it, optionally behind a closing screen
 * transition. OnLevelWasLoaded then calls SetupByLevel, and the transition's enter and exit
 * callbacks decide whether an ad or the reopening transition runs, which can end in
 * OnLoadingFinished. The controller also holds the selected map level and difficulty, pause and
 * playback speed through Time.timeScale, and Escape-key handling per scene.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using VoxelBusters.NativePlugins;
using UnityEngine.Analytics;

public class GameController : MonoBehaviourEx
{
    /// <summary>
    /// Set in Awake by the first controller to wake. Any later copy destroys itself.
    /// </summary>
    private static GameController instance;

    public bool isDebug;
    public Settings settings;

    /// <summary>
    /// Per-instance flag, so sign-in is attempted only on this controller's first main-menu setup.
    /// </summary>
    private bool isFirstLaunch = true;


    public GameController()
    {

    }

    #region Bootstrap
    /// <summary>
    /// Map level and difficulty chosen for the next battle. LoadScene reads them to build the
    /// battle scene name.
    /// </summary>
    private static GameMapLevel m_selectedGameMapLevel = GameMapLevel.LEVEL_1;
    private static MapLevelDifficulty m_selectedMapDifficulty;

    /// <summary>
    /// Changed only by LoadScene, so after a RELOAD the current scene stays RELOAD even though the
    /// loaded scene is a battle.
    /// </summary>
    private static GameScene m_currentScene;
    private static GameScene m_previousScene;

    /// <summary>
    /// Every read runs Bootstrap, so the first access finds or creates the controller.
    /// </summary>
    public static GameController Instance
    {
        get
        {
            Bootstrap();
            return instance;
        }
    }

    /// <summary>
    /// Looks for an existing controller in the scene before creating one from the prefab.
    /// Instantiate runs Awake immediately, which sets instance, so SetupByLevel can be called right
    /// after. The call is needed because the current scene has already loaded, so OnLevelWasLoaded
    /// will not run for it.
    /// </summary>
    public static void Bootstrap()
    {
        if (instance == null)
        {
            instance = (GameController)FindObjectOfType(typeof(GameController));
            if (instance == null)
            {
                AutoCreate();
                instance.SetupByLevel(GetGameSceneByName(Application.loadedLevelName));
            }
        }
    }
    #endregion

    public int NumberOfGamePlayed { get; set; }
    public Google2u.SuperheroLibrary.rowIds[] NewUnlockedSuperheros { get; set; }

    #region Load Balancing
    /// <summary>
    /// Unity calls this after each scene load. The scene type comes from the loaded name rather
    /// than m_currentScene, so reloading a battle sets up as GAME_BATTLE.
    /// </summary>
    private void OnLevelWasLoaded(int level)
    {
        GameScene gameScene = GetGameSceneByName(Application.loadedLevelName);
        SetupByLevel(gameScene);
    }

    /// <summary>
    /// Screen-transition enter callback. Only the main menu acts here, by showing pending
    /// hero-unlock popups.
    /// </summary>
    private void OnSceneEnter()
    {
        GameScene currentScene = GameController.GetCurrentScene;
        switch (currentScene)
        {
            case GameScene.MAIN_MENU:
                ShowNewUnlockedSuperherosIfAny();
                break;
            case GameScene.GAME_BATTLE:
                break;
        }
    }

    /// <summary>
    /// Screen-transition exit callback. It cleans the scene that is still loaded, then picks how
    /// the next screen opens based on the previous scene. Leaving the main menu shows the
    /// interstitial if it is loaded; otherwise the transition reopens over one second. Leaving a
    /// battle or a reload tries the loading-zone ad when unlocked, and reopens the transition when
    /// it is locked or Show returns false. Any other scene reopens at once with no finish callback.
    /// </summary>
    private void OnSceneExit()
    {
        CleanByLevel(GetGameSceneByName(Application.loadedLevelName));

        GameScene previousScene = GameController.GetPreviousScene;
        switch (previousScene)
        {
            default:
                ScreenTransitionSystem.Instance.Open(0.0f, null);
                break;
            case GameScene.MAIN_MENU:
                if (AdMobController.Instance.interstitial_MainMenu.IsLoaded())
                {
                    AdMobController.Instance.interstitial_MainMenu.Show();
                }
                else
                {
                    ScreenTransitionSystem.Instance.Open(1.0f, OnLoadingFinished);
                }
                break;
            case GameScene.GAME_BATTLE:
            case GameScene.RELOAD:
                bool isShowAd = false;
                // Any star on level 3 easy, even one, turns the loading ad on. With no star there,
                // the transition always reopens directly.
                MapLevelStarAchievement starAchievement = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_3, MapLevelDifficulty.EASY);
                if(starAchievement != MapLevelStarAchievement.NONE)
                {
                    isShowAd = true;
                }

                if(isShowAd)
                {
                    if(!AdColonyController.Instance.Show(AdColonyController.AdColonyZoneType.LoadingZone))
                    {
                        ScreenTransitionSystem.Instance.Open(1.0f, OnLoadingFinished);
                    }
                }
                else
                {
                    ScreenTransitionSystem.Instance.Open(1.0f, OnLoadingFinished);
                }
                break;
        }
    }

    private void OnAchievementCompleted(AchievementData achievement)
    {
        Debug.Log("OnAchievementCompleted: " + achievement);
    }

    /// <summary>
    /// Opens the native game-services achievements screen, signing the user in first when needed.
    /// An analytics event is sent each time the screen is requested. Nothing happens when the
    /// services are unavailable.
    /// </summary>
    public void ShowGoogleAchievements()
    {
        if (VoxelBusters.NativePlugins.NPBinding.GameServices.IsAvailable())
        {
            if(VoxelBusters.NativePlugins.NPBinding.GameServices.LocalUser.IsAuthenticated)
            {
                NPBinding.GameServices.ShowAchievementsUI((_error) =>
                {
                    if (!string.IsNullOrEmpty(_error))
                    {
                        Debug.Log((string.Format("Error= {0}.", _error.ToString())));
                    }
                });

                Analytics.CustomEvent("openAchievementsPanel", new Dictionary<string, object>
                {
                });
            }
            else
            {
                // Achievements are shown only after a successful sign-in. A failure just logs the
                // error.
                NPBinding.GameServices.LocalUser.Authenticate((bool _success, string _error) =>
                {
                    if (_success)
                    {
                        NPBinding.GameServices.ShowAchievementsUI((_error2) =>
                        {
                            if (!string.IsNullOrEmpty(_error2))
                            {
                                Debug.Log((string.Format("Error= {0}.", _error2.ToString())));
                            }
                        });

                        Analytics.CustomEvent("openAchievementsPanel", new Dictionary<string, object>
                        {
                        });
                    }
                    else
                        Debug.Log("Sign-In Failed with error " + _error);
                });
            }
        }
    }
	
	/// <summary>
	/// Restarts all HUD managers for every scene, then runs that scene's own setup. RELOAD and
	/// UNKNOW get only the HUD restart.
	/// </summary>
	public void SetupByLevel(GameScene scene)
    {
        DebugManager.Log("SetupByLevel: " + scene);

		GameHudController.Restart();

        switch (scene)
        {
            case GameScene.SPLASH:
                InitializeSplash();
                break;
            case GameScene.MAIN_MENU:
                InitializeMainMenu();
                break;
            case GameScene.GAME_BATTLE:
                InitializeGameLevel();
                break;
        }
    }

    /// <summary>
    /// Only a battle has cleanup. Other scenes pass straight through.
    /// </summary>
    public void CleanByLevel(GameScene scene)
    {
        DebugManager.Log("CleanByLevel: " + scene);

        switch (scene)
        {
            case GameScene.MAIN_MENU:
                break;
            case GameScene.GAME_BATTLE:
                CleanGameLevel();
                break;
        }
    }

    public void OnAudioLoadCompleted()
    {
    }

    #endregion

    #region Application Flow & Manage

    /// <summary>
    /// Instantiates the controller prefab from Resources. Awake on the new object then sets the
    /// static instance.
    /// </summary>
    private static void AutoCreate()
    {
        DebugManager.Warning("Auto create GameController into the scene.");
        GameObject instance = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Controller/GameController"));
        instance.name = "GameController";
    }

    /// <summary>
    /// Keeps a single controller: a second copy destroys itself immediately, before any setup runs.
    /// </summary>
    void Awake()
    {
        if (instance != null)
        {
            GameObject.DestroyImmediate(this.gameObject);
            return;
        }

        instance = this;
        Initialize();
    }

    /// <summary>
    /// Per-frame hook from the base class: Escape handling first, then the time-scale step.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        InputHandler();
        UpdateTimeScale();
    }

    /// <summary>
    /// Setup run from Awake on the surviving controller. Save data is initialized before the bank
    /// UI reads gold and gems and before the achievement handler subscribes. The ad setting is
    /// applied to both ad controllers before ads load.
    /// </summary>
    private void Initialize()
    {
        DebugManager.isEnabled = isDebug;
        Debug.logger.logEnabled = isDebug;
		Application.targetFrameRate = 60;

        GameSaveSystem.Instance.Init();
        GameSaveSystem.Instance.Achievement.OnAchievedEventDelegate += OnAchievementCompleted;
		
		GameHudController.Restart();
        BankUIManager.Instance.SetCoinGem(GameSaveSystem.Instance.BankInfo.GOLD, GameSaveSystem.Instance.BankInfo.GEM);
        // Registers OnSceneEnter and OnSceneExit, which drive the per-scene ad and reopening
        // logic.
        ScreenTransitionSystem.Instance.SetScreenTransitionDelegate(OnSceneEnter, OnSceneExit);

        AudioManager.Instance.startLoadData(OnAudioLoadCompleted);

        AdMobController.Instance.Active = settings.isAdActivate;
        AdColonyController.Instance.Active = settings.isAdActivate;
        AdMobController.Instance.LoadAllAds();
        AdColonyController.Instance.Initialize();

        DialogManager.Instance.SetLabel(StringTable.GetString(62), StringTable.GetString(63), StringTable.GetString(63));

        // Compared against the rate-us threshold in InitializeMainMenu. It starts at zero for this
        // controller.
        NumberOfGamePlayed = 0;

    }

    /// <summary>
    /// Rechecks every achievement against saved progress through the save system.
    /// </summary>
    protected override void OnInitStart()
    {
        base.OnInitStart();

        GameSaveSystem.Instance.Achievement.RefreshAndCheckAllAchievements();
    }
	
	public void InitializeSplash()
    {
        DebugManager.Log("InitializeSplash");
    }
	
	/// <summary>
	/// Tries a sign-in on the first main-menu visit only, hides the enemy-discover UI, and may ask
	/// for a rating.
	/// </summary>
	public void InitializeMainMenu()
    {
        DebugManager.Log("InitializeMainMenu");

        if(isFirstLaunch)
        {
            if (VoxelBusters.NativePlugins.NPBinding.GameServices.IsAvailable() && !VoxelBusters.NativePlugins.NPBinding.GameServices.LocalUser.IsAuthenticated)
            {
                NPBinding.GameServices.LocalUser.Authenticate((bool _success, string _error) =>
                {
                    if (_success)
                    {
                        string analysEventName = "isLoginGooglePlay";
                        Dictionary<string, object> analysEventParams = new Dictionary<string, object>();
                        analysEventParams.Add("isSuccess", _success ? 1 : 0);
                        Analytics.CustomEvent(analysEventName, analysEventParams);
                    }
                    else
                        Debug.Log("Sign-In Failed with error " + _error);
                });
            }

            isFirstLaunch = false;
        }

        IngameEnemyDiscoverManager.Instance.SetVisible(false);

        // The rating prompt needs all three conditions: not yet rated, at least the configured
        // number of games played, and the save's rate-us time check passing. Choosing later stores
        // a time 24 hours ahead and keeps the rated flag false. Choosing rate opens the store page
        // and sets the flag true, which stops further prompts.
        if (!GameSaveSystem.Instance.GameSettings.IS_RATED_US && NumberOfGamePlayed >= GeneralConfig.NUMBER_OF_GAMES_TO_PROMPT_RATE_US && GameSaveSystem.Instance.GameSettings.IsRateUsTimeOverADay())
        {
            PopupAlertDialog dialog = (PopupAlertDialog)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG);
            dialog.SetTitle(StringTable.GetString(80));
            dialog.SetDescription(StringTable.GetString(81));

            dialog.SetMultipleButton(StringTable.GetString(82), () => 
            {
                dialog.CloseThePop();
                Application.OpenURL("market://details?id=com.prirarex.superdefenders");
                GameSaveSystem.Instance.GameSettings.SetRatedUs(true);
            },
            StringTable.GetString(83), () => 
            {
                dialog.CloseThePop();
                GameSaveSystem.Instance.GameSettings.SetRateUsTime(System.DateTime.Now.AddHours(24));
                GameSaveSystem.Instance.GameSettings.SetRatedUs(false);
            });
        }
	}
	
	/// <summary>
	/// Shows the main-menu interstitial if one is loaded, then initializes the level controller.
	/// </summary>
	public void InitializeGameLevel()
    {
        DebugManager.Log("InitializeGameLevel");
		
        if(AdMobController.Instance.interstitial_MainMenu.IsLoaded())
        {
            AdMobController.Instance.interstitial_MainMenu.Show();
        }

        LevelController.Instance.Initialize();
	}

    public void CleanGameLevel()
    {
        DebugManager.Log("CleanGameLevel");
        LevelController.Instance.Clean();
    }

    /// <summary>
    /// Passed to the reopening transition. It starts the battle when the current scene is
    /// GAME_BATTLE, and does nothing for any other scene value.
    /// </summary>
    public void OnLoadingFinished()
    {
        GameScene currentScene = GameController.GetCurrentScene;
        switch (currentScene)
        {
            case GameScene.MAIN_MENU:
                break;
            case GameScene.GAME_BATTLE:
                LevelController.Instance.ReadyToStartGame();
                break;
        }
    }

    /// <summary>
    /// Maps each level to its config prefab path under Resources and returns that prefab's
    /// LevelConfiguration component. For example, LEVEL_4 loads Level-4-Config.
    /// </summary>
    public LevelConfiguration GetLevelConfigurationByLevel(GameMapLevel mapLevel)
    {
        string configPath = string.Empty;
        switch (mapLevel)
        {
            case GameMapLevel.LEVEL_1:
                configPath = "Prefabs/Ingame/LevelConfig/Level-1-Config";
                break;
            case GameMapLevel.LEVEL_2:
                configPath = "Prefabs/Ingame/LevelConfig/Level-2-Config";
                break;
            case GameMapLevel.LEVEL_3:
                configPath = "Prefabs/Ingame/LevelConfig/Level-3-Config";
                break;
            case GameMapLevel.LEVEL_4:
                configPath = "Prefabs/Ingame/LevelConfig/Level-4-Config";
                break;
            case GameMapLevel.LEVEL_5:
                configPath = "Prefabs/Ingame/LevelConfig/Level-5-Config";
                break;
            case GameMapLevel.LEVEL_6:
                configPath = "Prefabs/Ingame/LevelConfig/Level-6-Config";
                break;
            case GameMapLevel.LEVEL_7:
                configPath = "Prefabs/Ingame/LevelConfig/Level-7-Config";
                break;
            case GameMapLevel.LEVEL_8:
                configPath = "Prefabs/Ingame/LevelConfig/Level-8-Config";
                break;
            case GameMapLevel.LEVEL_9:
                configPath = "Prefabs/Ingame/LevelConfig/Level-9-Config";
                break;
            case GameMapLevel.LEVEL_10:
                configPath = "Prefabs/Ingame/LevelConfig/Level-10-Config";
                break;
            case GameMapLevel.LEVEL_11:
                configPath = "Prefabs/Ingame/LevelConfig/Level-11-Config";
                break;
            case GameMapLevel.LEVEL_12:
                configPath = "Prefabs/Ingame/LevelConfig/Level-12-Config";
                break;
            case GameMapLevel.LEVEL_13:
                configPath = "Prefabs/Ingame/LevelConfig/Level-13-Config";
                break;
            case GameMapLevel.LEVEL_14:
                configPath = "Prefabs/Ingame/LevelConfig/Level-14-Config";
                break;
            case GameMapLevel.LEVEL_15:
                configPath = "Prefabs/Ingame/LevelConfig/Level-15-Config";
                break;
        }

        GameObject levelConfigPrefab = (GameObject)Resources.Load(configPath);
        return levelConfigPrefab.GetComponent<LevelConfiguration>();
    }

    /// <summary>
    /// Opens one hero-unlock popup per newly unlocked hero, then clears the array so each is shown
    /// once. Returns whether any popup was opened.
    /// </summary>
    public bool ShowNewUnlockedSuperherosIfAny()
	{
        if (NewUnlockedSuperheros != null && NewUnlockedSuperheros.Length > 0)
        {
            for (int i = 0; i < NewUnlockedSuperheros.Length; i++)
            {
                PopupHeroUnlock dialog = (PopupHeroUnlock)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.HERO_UNLOCK);
                dialog.SetHeroType(NewUnlockedSuperheros[i]);

                Debug.Log(string.Format("You unlocked new Superhero [{0}]", NewUnlockedSuperheros[i]));
            }

            NewUnlockedSuperheros = null;
            return true;
        }

        return false;
	}

    public static GameMapLevel SelectedGameMapLevel
    {
        get { return m_selectedGameMapLevel; }
    }

    public static MapLevelDifficulty SelectedMapDifficulty
    {
        get { return m_selectedMapDifficulty; }
    }

    /// <summary>
    /// Must be called before LoadScene with GAME_BATTLE, since the battle scene name is built from
    /// these values.
    /// </summary>
    public static void SetGameBattleProperty(GameMapLevel level, MapLevelDifficulty diff)
    {
        m_selectedGameMapLevel = level;
        m_selectedMapDifficulty = diff;
    }

    /// <summary>
    /// Records the previous and current scene first, so the transition callbacks see the new pair.
    /// A battle name is Level- plus the level number, except LEVEL_1 on EASY, which loads
    /// Level-Tutorial; LEVEL_12 gives Level-12. Unlisted levels fall into the LEVEL_1 branch.
    /// RELOAD reloads the scene that is loaded now.
    /// </summary>
    public static void LoadScene(GameScene scene, bool useScreenTransition = true)
    {
        m_previousScene = m_currentScene;
        m_currentScene = scene;

        string load_level_name = string.Empty;
        switch (scene)
        {
            default:
                break;
            case GameScene.SPLASH:
                load_level_name = "SplashScreen";
                break;
            case GameScene.MAIN_MENU:
                load_level_name = "MainMenu";
                break;
            case GameScene.GAME_BATTLE:
                load_level_name = "Level-";
                switch (m_selectedGameMapLevel)
                {
                    default:
                    case GameMapLevel.LEVEL_1:
                        if (MapLevelDifficulty.EASY == SelectedMapDifficulty)
                        {
                            load_level_name += "Tutorial";
                        }
                        else
                        {
                            load_level_name += "1";
                        }
                        break;
                    case GameMapLevel.LEVEL_2:
                        load_level_name += "2";
                        break;
                    case GameMapLevel.LEVEL_3:
                        load_level_name += "3";
                        break;
                    case GameMapLevel.LEVEL_4:
                        load_level_name += "4";
                        break;
                    case GameMapLevel.LEVEL_5:
                        load_level_name += "5";
                        break;
                    case GameMapLevel.LEVEL_6:
                        load_level_name += "6";
                        break;
                    case GameMapLevel.LEVEL_7:
                        load_level_name += "7";
                        break;
                    case GameMapLevel.LEVEL_8:
                        load_level_name += "8";
                        break;
                    case GameMapLevel.LEVEL_9:
                        load_level_name += "9";
                        break;
                    case GameMapLevel.LEVEL_10:
                        load_level_name += "10";
                        break;
                    case GameMapLevel.LEVEL_11:
                        load_level_name += "11";
                        break;
                    case GameMapLevel.LEVEL_12:
                        load_level_name += "12";
                        break;
                    case GameMapLevel.LEVEL_13:
                        load_level_name += "13";
                        break;
                    case GameMapLevel.LEVEL_14:
                        load_level_name += "14";
                        break;
                    case GameMapLevel.LEVEL_15:
                        load_level_name += "15";
                        break;
                }
                break;
            case GameScene.RELOAD:
                load_level_name = Application.loadedLevelName;
                break;
        }

        // With a transition, the load waits until the 0.2-second close finishes.
        if (useScreenTransition)
        {
            ScreenTransitionSystem.Instance.Close(0.2f, () => { Application.LoadLevel(load_level_name); });
        }
        else
        {
            Application.LoadLevel(load_level_name);
        }
    }

    public static GameScene GetCurrentScene
    {
        get { return m_currentScene; }
    }

    public static GameScene GetPreviousScene
    {
        get { return m_previousScene; }
    }

    /// <summary>
    /// Substring checks run in this order, so any name containing Level-, Level-Tutorial included,
    /// counts as a battle. A name matching none of them gives UNKNOW.
    /// </summary>
    public static GameScene GetGameSceneByName(string levelName)
    {
        if (levelName.IndexOf("SplashScreen") >= 0)
        {
            return GameScene.SPLASH;
        }
        else if (levelName.IndexOf("MainMenu") >= 0)
        {
            return GameScene.MAIN_MENU;
        }
        else if (levelName.IndexOf("Level-") >= 0)
        {
            return GameScene.GAME_BATTLE;
        }

        return GameScene.UNKNOW;
    }
    #endregion

    #region Manage Gameplay

    public float LevelBoostHeroPower { get; set; }
    public int LevelBoostHeroPoint { get; set; }

    #region Manager Pause Flow

    /// <summary>
    /// Public field that Pause keeps in step with Time.timeScale.
    /// </summary>
    public bool _isPaused = false;
    public bool IsPaused
    {
        get { return this._isPaused; }
    }

    /// <summary>
    /// Pausing sets the time scale to 0 but keeps the stored speed. Unpausing therefore restores
    /// the chosen speed, such as 2 after a double-speed setting, rather than 1.
    /// </summary>
    public void Pause(bool isPaused)
    {
        this._isPaused = isPaused;
        Time.timeScale = isPaused ? 0f : PlaybackSpeed;
    }

    public float _playbackSpeed = 1f;
    public float PlaybackSpeed
    {
        get { return this._playbackSpeed; }
        // Besides storing the value, writes it to Time.timeScale immediately.
        set 
        {
            this._playbackSpeed = value;
            Time.timeScale = this._playbackSpeed;
        }
    }

    public void ResetPlaybackSpeed()
    {
        this.PlaybackSpeed = 1f;
    }

    #endregion

    #endregion

    /// <summary>
    /// Escape on the main menu asks whether to quit. In a battle it closes the pause popup when
    /// paused, otherwise it opens the pause panel; the popup is closed only when the top popup is
    /// the pause one.
    /// </summary>
    private void InputHandler()
    {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            GameScene currentScene = GameController.GetCurrentScene;
            switch (currentScene)
            {
                case GameScene.MAIN_MENU:
                    DialogManager.Instance.ShowSelectDialog(StringTable.GetString(60), StringTable.GetString(61), OnQuitDialogRespond);
                    break;
                case GameScene.GAME_BATTLE:
                // A replayed battle keeps RELOAD as its current scene.
                case GameScene.RELOAD:
                    if (IsPaused)
                    {
                        PopupPause popup = Popup.PopupSystem.Instance.GetLastPopUp() as PopupPause;
                        if (popup != null)
                            popup.CloseThePop();
                    }
                    else
                    {
                        GUIPanelManager.Instance.OnPause();
                    }
                    break;
            }
            
			
		}
	}

    /// <summary>
    /// Quits only on a positive answer.
    /// </summary>
    private void OnQuitDialogRespond(bool result)
    {
        if (result)
        {
            Application.Quit();
        }
    }
    public void UpdateTimeScale()
    {
    }
}
