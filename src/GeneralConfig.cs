/// <summary>
/// Holds the game's fixed settings as named values: version numbers, store links, timing values,
/// scene, tag, layer and sorting-layer names, sprite and prefab names, animation clip names, save
/// keys, achievement ids, purchase amounts with their display labels, and analytics event and
/// parameter names. Every member is a public const except APP_LOCAL_VERSION_NAME, a static field
/// that starts empty and can be reassigned at run time. C# copies const values into each compiled
/// caller, so a changed value reaches other assemblies only after they are rebuilt. Nothing here
/// checks that the strings match assets, scenes or project settings, so each has to be kept
/// identical by hand.
/// </summary>
public static class GeneralConfig
{
	/// <summary>
	/// The version name and version code are separate constants with nothing linking them. This
	/// pair reads 0.0.1 and 1, so a bump must change both to keep them in step.
	/// </summary>
	public const string APP_LATEST_VERSION_NAME = "0.0.1";

	public const int APP_LATEST_VERSION_CODE = 1;

	/// <summary>
	/// The initial pair is 0.0.0 and 0, one step below the latest pair in both name and code.
	/// </summary>
	public const string APP_INITIAL_VERSION_NAME = "0.0.0";

	public const int APP_INITIAL_VERSION_CODE = 0;

	/// <summary>
	/// This is the only non-const member, a mutable static field shared by the whole process. It
	/// starts as the empty string, so any reader must handle an empty value until some code assigns
	/// one.
	/// </summary>
	public static string APP_LOCAL_VERSION_NAME = string.Empty;

	public const string RATE_US_URL_IOS = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=APP_STORE_ID&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8";

	/// <summary>
	/// This link uses the market: scheme rather than http, so opening it depends on the device
	/// having a handler registered for that scheme.
	/// </summary>
	public const string RATE_US_URL_ANDROID = "market://details?id=com.prirarex.superdefenders";

	public const int NUMBER_OF_GAMES_TO_PROMPT_RATE_US = 2;

	/// <summary>
	/// This value is typed int while the neighbouring timing values are float, so a caller does
	/// integer arithmetic with it unless it converts.
	/// </summary>
	public const int GAME_START_COUNTDOWN_TIME = 3;

	/// <summary>
	/// As a const this value cannot change at run time, so a caller that switches between speeds
	/// must hold the current speed in its own state.
	/// </summary>
	public const float BATTLE_PLAYBACK_SPEED = 2f;

	public const float RATIO_OF_CIRCLE_SIZE_WIDTH_AND_HEIGHT = 0.8f;

	/// <summary>
	/// This value and the two interval constants below all hold 1f, but they are independent
	/// constants, so editing one leaves the others unchanged.
	/// </summary>
	public const float TIME_GAP_TO_SPWAN_NEXT_ENEMY = 1f;

	public const float POISON_OVERTIME_EFFECT_INTERVAL = 1f;

	public const float BLEED_OVERTIME_EFFECT_INTERVAL = 1f;

	public const float SPAWN_VILLAIN_BUTTON_APPEARANCE_DURATION = 10f;

	public const float ENERGY_REG_DURATION = 4f;

	/// <summary>
	/// This is typed int, unlike the float duration paired with it by name above.
	/// </summary>
	public const int ENERGY_REG_AMOUNT = 0;

	/// <summary>
	/// Tag strings are matched exactly and case-sensitively against the tags defined in the
	/// project, so the spelling here must match the spelling there. Respawn and MainCamera are
	/// among the engine's built-in tags.
	/// </summary>
	public const string TAG_RESPAWN = "Respawn";

	public const string TAG_ENEMY = "Enemy";

	public const string TAG_GAME_WORLD = "GameWorld";

	public const string TAG_MAIN_CAMERA = "MainCamera";

	public const string TAG_UI_CAMERA = "UICamera";

	/// <summary>
	/// Layer names are looked up by string, so each must match the name of a layer configured in
	/// the project exactly.
	/// </summary>
	public const string LAYER_ACTOR_BODY = "ActorBody";

	public const string LAYER_ACTOR_SIGN = "ActorSign";

	public const string LAYER_GUI = "GUI";

	public const string LAYER_TILE = "Tile";

	public const string AOE_DETECTOR = "AOEDetector";

	/// <summary>
	/// The order of declaration below has no effect on drawing. Draw order comes from the
	/// sorting-layer list in the project settings, not from these constants.
	/// </summary>
	public const string SORTING_LAYER_BACKGROUND = "Background";

	public const string SORTING_LAYER_BACKGROUND_OBJECT = "BackgroundObject";

	/// <summary>
	/// This holds the same string as LAYER_TILE, so one name serves as both a layer and a sorting
	/// layer. Editing either constant does not change the other.
	/// </summary>
	public const string SORTING_LAYER_TITLE = "Tile";

	public const string SORTING_LAYER_MODEL_INDICATOR = "ModelIndicator";

	public const string SORTING_LAYER_MODEL_SHADOW = "ModelShadow";

	public const string SORTING_LAYER_MODEL = "Model";

	public const string SORTING_LAYER_COMBAT_EFFECT = "CombatEffect";

	public const string SORTING_LAYER_SKILL_EFFECT = "SkillEffect";

	public const string SORTING_LAYER_MODEL_HUD = "ModelHUD";

	public const string SORTING_LAYER_IN_GAME_HUD = "InGameHUD";

	public const string SORTING_LAYER_UI = "UI";

	/// <summary>
	/// Clip names follow a direction-plus-action pattern, so Side and Idle give Side_Idle. Each
	/// name is still a literal rather than built from parts, so renaming a clip means editing its
	/// constant by hand.
	/// </summary>
	public const string ANIMATION_CLIP_NAME_SIDE_IDLE = "Side_Idle";

	public const string ANIMATION_CLIP_NAME_SIDE_MOVE = "Side_Move";

	public const string ANIMATION_CLIP_NAME_SIDE_ATTACK = "Side_Attack";

	public const string ANIMATION_CLIP_NAME_SIDE_SKILL = "Side_Skill";

	public const string ANIMATION_CLIP_NAME_SIDE_BUFF = "Side_Buff";

	public const string ANIMATION_CLIP_NAME_SIDE_DIE = "Side_Die";

	public const string ANIMATION_CLIP_NAME_SIDE_ATTACK_LOOP = "Skill_Loop";

	public const string ANIMATION_CLIP_NAME_FRONT_IDLE = "Front_Idle";

	public const string ANIMATION_CLIP_NAME_FRONT_MOVE = "Front_Move";

	public const string ANIMATION_CLIP_NAME_FRONT_ATTACK = "Front_Attack";

	public const string ANIMATION_CLIP_NAME_FRONT_SKILL = "Front_Skill";

	public const string ANIMATION_CLIP_NAME_FRONT_BUFF = "Front_Buff";

	public const string ANIMATION_CLIP_NAME_FRONT_DIE = "Front_Die";

	/// <summary>
	/// Among these constants, Revive clips exist only for Front and Back, and diagonal clips only
	/// for Attack and Skill.
	/// </summary>
	public const string ANIMATION_CLIP_NAME_FRONT_REVIVE = "Front_Revive";

	public const string ANIMATION_CLIP_NAME_FRONT_DIAGONAL_ATTACK = "FrontDiagonal_Attack";

	public const string ANIMATION_CLIP_NAME_FRONT_DIAGONAL_SKILL = "FrontDiagonal_Skill";

	public const string ANIMATION_CLIP_NAME_BACK_IDLE = "Back_Idle";

	public const string ANIMATION_CLIP_NAME_BACK_MOVE = "Back_Move";

	public const string ANIMATION_CLIP_NAME_BACK_ATTACK = "Back_Attack";

	public const string ANIMATION_CLIP_NAME_BACK_SKILL = "Back_Skill";

	public const string ANIMATION_CLIP_NAME_BACK_BUFF = "Back_Buff";

	public const string ANIMATION_CLIP_NAME_BACK_DIE = "Back_Die";

	public const string ANIMATION_CLIP_NAME_BACK_REVIVE = "Back_Revive";

	public const string ANIMATION_CLIP_NAME_BACK_DIAGONAL_ATTACK = "BackDiagonal_Attack";

	public const string ANIMATION_CLIP_NAME_BACK_DIAGONAL_SKILL = "BackDiagonal_Skill";

	/// <summary>
	/// This is a key into the player-preferences store, and reads and writes must use this same
	/// string to reach the same entry.
	/// </summary>
	public const string PLAYER_PREFS_EMAIL = "email";

	/// <summary>
	/// Scene names are loaded by string, so each must match a scene name in the build exactly.
	/// </summary>
	public const string SCENE_NAME_SPLASH_SCREEN = "SplashScreen";

	public const string SCENE_NAME_MAIN_MENU = "MainMenu";

	public const string SCENE_NAME_GAME_BATTLE = "Level-";

	/// <summary>
	/// Sprite names come in on and off pairs that differ only by suffix, such as star01 and star02,
	/// or a base name and its _grey variant for buttons.
	/// </summary>
	public const string STAR_ON = "star01";

	public const string STAR_OFF = "star02";

	public const string BUTTON_COMMON_ON = "button_common";

	public const string BUTTON_COMMON_OFF = "button_common_grey";

	public const string GAME_RESULT_WIN = "title_victory";

	public const string GAME_RESULT_LOSE = "title_failed";

	public const string STAR_BIG_ON = "starbig01";

	public const string STAR_BIG_OFF = "starbig02";

	/// <summary>
	/// The hero ids do not follow declaration order: FROZEN_ICE is hero03, IRON_TITAN is hero02 and
	/// POISON_LADY is hero10. Map a hero through its constant, never by its position in this list.
	/// </summary>
	public const string HERO_HOT_FIRE = "hero01";

	public const string HERO_FROZEN_ICE = "hero03";

	public const string HERO_IRON_TITAN = "hero02";

	public const string HERO_POISON_LADY = "hero10";

	public const string HERO_SONIC_WAVE = "hero04";

	public const string HERO_SHADOW_BLADE = "hero05";

	public const string HERO_DRAGON_EYE = "hero06";

	public const string HERO_CRIMSON_RAY = "hero07";

	public const string HERO_RUBBER_MAN = "hero08";

	public const string HERO_DARK_WITCH = "hero09";

	public const string HERO_CRAZY_DINO = "hero11";

	public const string HERO_ROCKET_MACHINE = "hero12";

	public const string PREMIUM_SHOP_PACK_1 = "premium_pack01";

	public const string PREMIUM_SHOP_PACK_2 = "premium_pack02";

	public const string PREMIUM_SHOP_PACK_3 = "premium_pack03";

	public const string BUTTON_PAGE_ON = "button_page01";

	public const string BUTTON_PAGE_OFF = "button_page02";

	/// <summary>
	/// Upgrade avatar names pair a two-digit hero number with A for the ON set and B for the OFF
	/// set. For example, number 7 gives avatar_hero07A and avatar_hero07B, and the zero padding
	/// must be kept when adding entries.
	/// </summary>
	public const string HERO_UPGRADE_ON_1 = "avatar_hero01A";

	public const string HERO_UPGRADE_ON_2 = "avatar_hero02A";

	public const string HERO_UPGRADE_ON_3 = "avatar_hero03A";

	public const string HERO_UPGRADE_ON_4 = "avatar_hero04A";

	public const string HERO_UPGRADE_ON_5 = "avatar_hero05A";

	public const string HERO_UPGRADE_ON_6 = "avatar_hero06A";

	public const string HERO_UPGRADE_ON_7 = "avatar_hero07A";

	public const string HERO_UPGRADE_ON_8 = "avatar_hero08A";

	public const string HERO_UPGRADE_ON_9 = "avatar_hero09A";

	public const string HERO_UPGRADE_ON_10 = "avatar_hero10A";

	public const string HERO_UPGRADE_ON_11 = "avatar_hero11A";

	public const string HERO_UPGRADE_ON_12 = "avatar_hero12A";

	public const string HERO_UPGRADE_OFF_1 = "avatar_hero01B";

	public const string HERO_UPGRADE_OFF_2 = "avatar_hero02B";

	public const string HERO_UPGRADE_OFF_3 = "avatar_hero03B";

	public const string HERO_UPGRADE_OFF_4 = "avatar_hero04B";

	public const string HERO_UPGRADE_OFF_5 = "avatar_hero05B";

	public const string HERO_UPGRADE_OFF_6 = "avatar_hero06B";

	public const string HERO_UPGRADE_OFF_7 = "avatar_hero07B";

	public const string HERO_UPGRADE_OFF_8 = "avatar_hero08B";

	public const string HERO_UPGRADE_OFF_9 = "avatar_hero09B";

	public const string HERO_UPGRADE_OFF_10 = "avatar_hero10B";

	public const string HERO_UPGRADE_OFF_11 = "avatar_hero11B";

	public const string HERO_UPGRADE_OFF_12 = "avatar_hero12B";

	public const string REWARD_BOMB = "rewards_bomb";

	public const string REWARD_COIN = "rewards_coins";

	public const string REWARD_POWER_SERUM = "rewards_power_serum";

	public const string REWARD_UPGRADE_GEM = "rewards_upgrade_gems";

	public const string REWARD_GEM_PACK = "rewards_gems_pack";

	/// <summary>
	/// Each control-panel sprite has an enabled form hud_x and a disabled form hud_not_x. For
	/// example, skill gives hud_skill and hud_not_skill.
	/// </summary>
	public const string ACTOR_CONTROL_PANEL_UPGRADE_ENABLED = "hud_upgrade";

	public const string ACTOR_CONTROL_PANEL_UPGRADE_DISABLED = "hud_not_upgrade";

	public const string ACTOR_CONTROL_PANEL_SKILL_ENABLED = "hud_skill";

	public const string ACTOR_CONTROL_PANEL_SKILL_DISABLED = "hud_not_skill";

	public const string ACTOR_CONTROL_PANEL_SELL_ENABLED = "hud_sell";

	public const string ACTOR_CONTROL_PANEL_SELL_DISABLED = "hud_not_sell";

	/// <summary>
	/// There are seven level icons here and fifteen map thumbnails below, each number zero-padded
	/// to two digits.
	/// </summary>
	public const string LEVEL_MAP_ICON_1 = "level_icon01";

	public const string LEVEL_MAP_ICON_2 = "level_icon02";

	public const string LEVEL_MAP_ICON_3 = "level_icon03";

	public const string LEVEL_MAP_ICON_4 = "level_icon04";

	public const string LEVEL_MAP_ICON_5 = "level_icon05";

	public const string LEVEL_MAP_ICON_6 = "level_icon06";

	public const string LEVEL_MAP_ICON_7 = "level_icon07";

	public const string LEVEL_MAP_THUMBNAIL_1 = "map01";

	public const string LEVEL_MAP_THUMBNAIL_2 = "map02";

	public const string LEVEL_MAP_THUMBNAIL_3 = "map03";

	public const string LEVEL_MAP_THUMBNAIL_4 = "map04";

	public const string LEVEL_MAP_THUMBNAIL_5 = "map05";

	public const string LEVEL_MAP_THUMBNAIL_6 = "map06";

	public const string LEVEL_MAP_THUMBNAIL_7 = "map07";

	public const string LEVEL_MAP_THUMBNAIL_8 = "map08";

	public const string LEVEL_MAP_THUMBNAIL_9 = "map09";

	public const string LEVEL_MAP_THUMBNAIL_10 = "map10";

	public const string LEVEL_MAP_THUMBNAIL_11 = "map11";

	public const string LEVEL_MAP_THUMBNAIL_12 = "map12";

	public const string LEVEL_MAP_THUMBNAIL_13 = "map13";

	public const string LEVEL_MAP_THUMBNAIL_14 = "map14";

	public const string LEVEL_MAP_THUMBNAIL_15 = "map15";

	/// <summary>
	/// These background names differ only in the 01 and 02 suffix, which selects the unlocked or
	/// locked card.
	/// </summary>
	public const string LEVEL_CARD_UNLOCKED_BG = "panel_level01";

	public const string LEVEL_CARD_LOCKED_BG = "panel_level02";

	public const string COINS_01 = "coins01";

	public const string COINS_02 = "coins02";

	public const string COINS_03 = "coins03";

	public const string GEMS_01 = "gems01";

	public const string GEMS_02 = "gems02";

	public const string GEMS_03 = "gems03";

	/// <summary>
	/// These are sprite names. The uppercase strings further down are separate booster identifiers,
	/// so a booster's sprite and its id are two different strings.
	/// </summary>
	public const string BOOSTER_BOMB = "booster_bomb";

	public const string BOOSTER_GEM = "booster_gems_pack";

	public const string BOOSTER_POWER_SERUM = "booster_power_serum";

	/// <summary>
	/// The value here is identical to the constant's own name.
	/// </summary>
	public const string RANDOM_BOOSTER = "RANDOM_BOOSTER";

	public const string BOOSTER_BOMB_ID = "BOOSTER_BOMB";

	public const string BOOSTER_POWER_SERUM_ID = "BOOSTER_POWER_SERUM";

	public const string BOOSTER_GEM_SERUM_ID = "BOOSTER_GEM_SERUM";

	public const string SELECT_BOOSTER_ADD = "booster_add";

	public const string SELECT_BOOSTER_SELECTED = "booster_selected";

	/// <summary>
	/// Hero and villain death effects use the same prefix and differ only after the hyphen.
	/// </summary>
	public const string SUPERHERO_ON_DEAD_EFFECT = "OnDeadEffect-Superhero";

	public const string VILLAIN_ON_DEAD_EFFECT = "OnDeadEffect-Villain";

	public const string ACTOR_ATTACH_POINT_COMMON_FIRE_POINT = "FirePoint";

	/// <summary>
	/// Saved data is found only by the exact key string, including any trailing _3 or _1. Changing
	/// a value means data stored under the old string is no longer reached through that key.
	/// </summary>
	public const string GAME_SAVE_BANK_INFO_KEY = "GAME_SAVE_BANK_INFO_KEY_3";

	/// <summary>
	/// Unlike the keys around them, this key and the next have no numeric suffix.
	/// </summary>
	public const string GAME_SAVE_GAME_SETTINGS_KEY = "GAME_SAVE_GAME_SETTINGS_KEY";

	public const string GAME_SAVE_APP_INFO_KEY = "GAME_SAVE_APP_INFO_KEY";

	public const string GAME_SAVE_BOOSTER_INVENTORY_KEY = "GAME_SAVE_BOOSTER_INVENTORY_KEY_3";

	public const string GAME_SAVE_HEROES_INFO_KEY = "GAME_SAVE_HEROES_INFO_KEY_3";

	public const string GAME_SAVE_VILLAINS_INFO_KEY = "GAME_SAVE_VILLAINS_INFO_KEY_3";

	public const string GAME_SAVE_LEVEL_INFO_KEY = "GAME_SAVE_LEVEL_INFO_KEY_3";

	public const string GAME_SAVE_ACHIEVEMENT_KEY = "GAME_SAVE_ACHIEVEMENT_KEY_1";

	/// <summary>
	/// Each achievement id equals the constant name with the ACH_ prefix removed, and callers
	/// compare these ids as exact strings.
	/// </summary>
	public const string ACH_BEGINNER_COMMANDER = "BEGINNER_COMMANDER";

	public const string ACH_INTERMEDIATE_COMMANDER = "INTERMEDIATE_COMMANDER";

	public const string ACH_HARDCODE_COMMANDER = "HARDCODE_COMMANDER";

	public const string ACH_BEGINNER_DEFENDER = "BEGINNER_DEFENDER";

	public const string ACH_HARDCORE_DEFENDER = "HARDCORE_DEFENDER";

	public const string ACH_FIRST_RECRUIT = "FIRST_RECRUIT";

	public const string ACH_FIRST_PREMIUM_RECRUIT = "FIRST_PREMIUM_RECRUIT";

	public const string ACH_SUPER_TEAM = "SUPER_TEAM";

	public const string ACH_BOOSTER_SHOPPER = "BOOSTER_SHOPPER";

	public const string ACH_GET_THE_VILLAIN_BIBLE = "GET_THE_VILLAIN_BIBLE";

	public const string ACH_THANKS_FOR_SUPPORT = "THANKS_FOR_SUPPORT";

	public const string ACH_I_LIKE_SHOPPING = "I_LIKE_SHOPPING";

	public const string ACH_I_AM_RICH = "I_AM_RICH";

	public const string ACH_PERFECT = "PERFECT";

	public const string ACH_I_DONT_NEED_BLOCKER = "I_DONT_NEED_BLOCKER";

	public const string ACH_I_DONT_NEED_RANGER = "I_DONT_NEED_RANGER";

	/// <summary>
	/// These are amounts granted per purchase tier: 5000, 15000 and 35000 coins, then 50, 200 and
	/// 500 gems.
	/// </summary>
	public const int GAME_IAP_STACK_OF_COINS = 5000;

	public const int GAME_IAP_CRATE_OF_COINS = 15000;

	public const int GAME_IAP_MASS_OF_COINS = 35000;

	public const int GAME_IAP_PILE_OF_GEMS = 50;

	public const int GAME_IAP_POUCH_OF_GEMS = 200;

	public const int GAME_IAP_SACK_OF_GEMS = 500;

	/// <summary>
	/// The labels are literals, not formatted from the amounts above. For example, 5000 appears as
	/// "5,000 Coins" with the comma written in, so changing an amount means changing its label too.
	/// </summary>
	public const string GAME_IAP_STACK_OF_COINS_LABEL = "5,000 Coins";

	public const string GAME_IAP_CRATE_OF_COINS_LABEL = "15,000 Coins";

	public const string GAME_IAP_MASS_OF_COINS_LABEL = "35,000 Coins";

	public const string GAME_IAP_PILE_OF_GEMS_LABEL = "50 Gems";

	public const string GAME_IAP_POUCH_OF_GEMS_LABEL = "200 Gems";

	public const string GAME_IAP_SACK_OF_GEMS_LABEL = "500 Gems";

	/// <summary>
	/// This is a full sentence of display text rather than an identifier.
	/// </summary>
	public const string IAP_HERO_PURCHASED = "You have done purchased.";

	/// <summary>
	/// Prefab names are resolved by string, so each must match a prefab name exactly.
	/// </summary>
	public const string ON_READY_EFFECT_PREFAB_NAME = "OnReadyEffect-Skill";

	public const string ON_UPGRADE_EFFECT_PREFAB_NAME = "OnUpgradeEffect-Hero";

	public const string PATH_INDICATOR_PREFAB_NAME = "PathIndicator";

	/// <summary>
	/// Analytics strings split into KEY constants for event names and SUBKEY constants for
	/// parameter names, and both are sent as written.
	/// </summary>
	public const string ANALYTIC_KEY_OPEN_HERO_UPGRADE = "openHeroUpgrade";

	public const string ANALYTIC_KEY_OPEN_SHOP = "openShop";

	public const string ANALYTIC_KEY_OPEN_VILLIAN_BIBLE = "openVillainBible";

	public const string ANALYTIC_KEY_OPEN_ACHIEVEMENTS_PANEL = "openAchievementsPanel";

	public const string ANALYTIC_KEY_OPEN_SETTINGS = "openSettings";

	public const string ANALYTIC_KEY_OPEN_CREDITS = "openCredits";

	public const string ANALYTIC_KEY_IS_LOGIN_GOOGLE_PLAY = "isLoginGooglePlay";

	public const string ANALYTIC_SUBKEY_IS_SUCCESS_LOGIN = "isSuccess";

	public const string ANALYTIC_KEY_VIEW_HERO_INFO = "viewHeroInfo";

	/// <summary>
	/// Five SUBKEY constants hold the same value, heroID: this one and those for upgrade, skill
	/// upgrade, recruit and the battle group. Whichever constant a caller uses, the parameter
	/// arrives under one name.
	/// </summary>
	public const string ANALYTIC_SUBKEY_VIEW_HERO_ID = "heroID";

	public const string ANALYTIC_KEY_UPGRADE_HERO = "upgradeHero";

	public const string ANALYTIC_SUBKEY_UPGRADE_HERO_ID = "heroID";

	public const string ANALYTIC_SUBKEY_UPGRADE_LEVEL = "heroLevel";

	public const string ANALYTIC_KEY_UPGRADE_HERO_SKILL = "upgradeHeroSkill";

	public const string ANALYTIC_SUBKEY_UPGRADE_SKILL_HERO_ID = "heroID";

	public const string ANALYTIC_SUBKEY_UPGRADE_SKILL_LEVEL = "skillLevel";

	public const string ANALYTIC_KEY_VIEW_SHOP_TAB_HEROES = "viewShopTabHeroes";

	public const string ANALYTIC_KEY_VIEW_SHOP_TAB_BOOSTER = "viewShopTabBooster";

	public const string ANALYTIC_KEY_VIEW_SHOP_TAB_COINS = "viewShopTabCoins";

	public const string ANALYTIC_KEY_RECRUIT_HERO = "recruitHero";

	public const string ANALYTIC_SUBKEY_RECRUIT_HERO_ID = "heroID";

	public const string ANALYTIC_KEY_BUY_BOOSTER = "buyBooster";

	public const string ANALYTIC_SUBKEY_BUY_BOOSTER_ID = "boosterID";

	public const string ANALYTIC_KEY_BUY_COINS = "buyCoins";

	public const string ANALYTIC_SUBKEY_BUY_COINS_ID = "coinsID";

	public const string ANALYTIC_KEY_BUY_GEMS = "buyGems";

	public const string ANALYTIC_SUBKEY_BUY_GEMS_ID = "gemsID";

	public const string ANALYTIC_KEY_SELECT_LEVEL = "selectLevel";

	/// <summary>
	/// This subkey and ANALYTIC_SUBKEY_GAME_LEVEL below both hold level, so the two are
	/// indistinguishable once sent.
	/// </summary>
	public const string ANALYTIC_SUBKEY_SELECT_LEVEL = "level";

	public const string ANALYTIC_KEY_UNMUTE_SOUND_SETTINGS = "unmuteSoundSettings";

	public const string ANALYTIC_KEY_MUTE_SOUND_SETTINGS = "muteSoundSettings";

	/// <summary>
	/// These battle subkeys are declared once and not tied to any single event key.
	/// </summary>
	public const string ANALYTIC_SUBKEY_GAME_LEVEL = "level";

	public const string ANALYTIC_SUBKEY_GAME_DIFFICULTY = "difficulty";

	public const string ANALYTIC_SUBKEY_IS_BOOST_HERO_POWER = "isBoostHeroPower";

	public const string ANALYTIC_SUBKEY_IS_BOOST_HERO_POINT = "isBoostHeroPoint";

	public const string ANALYTIC_SUBKEY_HERO_ID = "heroID";

	public const string ANALYTIC_SUBKEY_HERO_LEVEL = "heroLevel";

	public const string ANALYTIC_KEY_START_LEVEL = "startLevel";

	public const string ANALYTIC_KEY_PAUSE_BATTLE = "pauseBattle";

	public const string ANALYTIC_KEY_REPLAY_BATTLE_FROM_PAUSE = "replayBattleFromPause";

	public const string ANALYTIC_KEY_QUIT_BATTLE_FROM_PAUSE = "quitBattleFromPause";

	public const string ANALYTIC_KEY_MUTE_SOUND_FROM_PAUSE = "muteSoundFromPause";

	public const string ANALYTIC_KEY_UNMUTE_SOUND_FROM_PAUSE = "unmuteSoundFromPause";

	public const string ANALYTIC_KEY_PLAYER_SPAWN_WAVE = "playerSpawnWave";

	public const string ANALYTIC_KEY_ON_FAST_FORWARD = "onFastForward";

	public const string ANALYTIC_KEY_OFF_FAST_FORWARD = "offFastForward";

	public const string ANALYTIC_KEY_VIEW_NEW_VILLAINS_INTRO = "viewNewVillainsIntro";

	public const string ANALYTIC_KEY_ACTIVE_BOOSTER_BOMB = "activeBoosterBomb";

	public const string ANALYTIC_KEY_DEACTIVE_BOOSTER_BOMB = "deactiveBoosterBomb";

	public const string ANALYTIC_KEY_USE_BOOSTER_BOMB = "useBoosterBomb";

	/// <summary>
	/// The hit and killed subkeys are separate names, so the two counts are reported as separate
	/// parameters.
	/// </summary>
	public const string ANALYTIC_SUBKEY_HIT_NUMBER_OF_VILLAINS = "hitNumberOfVillains";

	public const string ANALYTIC_SUBKEY_KILLED_NUMBER_OF_VILLAINS = "killedNumberOfVillains";

	public const string ANALYTIC_KEY_BUILD_HERO = "buildHero";

	public const string ANALYTIC_KEY_USE_HERO_SKILL = "useHeroSkill";

	public const string ANALYTIC_KEY_LEVEL_UP_HERO = "levelUpHero";

	public const string ANALYTIC_KEY_SELL_HERO = "sellHero";

	public const string ANALYTIC_KEY_CLEAR_LEVEL = "clearLevel";

	/// <summary>
	/// The clear and fail events both use timeSecondUsed for elapsed time, under two separate
	/// constants with equal values.
	/// </summary>
	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_TIME_USED = "timeSecondUsed";

	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_STARS = "stars";

	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_COINS_REWARD = "coins";

	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_GEMS_REWARD = "gems";

	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_REWARD_ID = "rewardID";

	public const string ANALYTIC_SUBKEY_CLEAR_LEVEL_REWARD_QUANTITY = "rewardQuantity";

	public const string ANALYTIC_KEY_FAIL_LEVEL = "failLevel";

	public const string ANALYTIC_SUBKEY_FAIL_LEVEL_TIME_USED = "timeSecondUsed";

	/// <summary>
	/// The last four event keys carry no subkey constants of their own in this class.
	/// </summary>
	public const string ANALYTIC_KEY_REPLAY_CLEARED_LEVEL = "replayClearedLevel";

	public const string ANALYTIC_KEY_CONTINUE_TO_NEXT_LEVEL = "continueToNextLevel";

	public const string ANALYTIC_KEY_REPLAY_FAILED_LEVEL = "replayFailedLevel";

	public const string ANALYTIC_KEY_RETURN_TO_MAIN_MENU = "returnToMainMenu";
}
