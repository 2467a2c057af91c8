/*
 * Holds the Resources folder paths and names that the game loads assets by: prefab paths for
 * controllers, managers, popups and per-level configs, object pool names, the full list of prefabs
 * handed to the object pool, and a lookup from villain row id to a name. Everything is a
 * compile-time constant except the pool array, a static field built when the class is first used,
 * and the lookup method. The paths are plain strings, so moving or renaming a prefab in the
 * project means editing the matching entry here by hand.
 */
using UnityEngine;
using Google2u;

public static class ResourcesConfig
{
    /// <summary>
    /// Paths are relative to a Resources folder and carry no file extension, the form
    /// Resources.Load expects; a path that matches no asset makes Resources.Load return null.
    /// </summary>
    public const string PREFAB_PATH_GAME_CONTROLLER = "Prefabs/Controller/GameController";
    public const string PREFAB_PATH_OBJECT_POOL_MANAGER = "Prefabs/Manager/ObjectPoolManager";

    /// <summary>
    /// AdMobController.AutoCreate loads this prefab, instantiates it and renames the copy to the
    /// class name; the prefab needs an AdMobController on it, since that component's Awake is what
    /// sets the controller instance during Instantiate.
    /// </summary>
    public const string PREFAB_PATH_ADMOB_CONTROLLER = "Prefabs/Controller/AdMobController";
    /// <summary>
    /// Sits beside the AdMob and GameController paths in the same Prefabs/Controller folder.
    /// </summary>
    public const string PREFAB_PATH_ADCOLONY_CONTROLLER = "Prefabs/Controller/AdColonyController";
    
    /// <summary>
    /// Popup prefabs all live under Prefabs/Popup, but constant names do not always match asset
    /// names, e.g. PREFAB_PATH_POPUP_ALERT_DIALOG points at PopupAlert, so copy the path rather
    /// than derive it from the constant name.
    /// </summary>
    public const string PREFAB_PATH_POPUP_CREDITS = "Prefabs/Popup/PopupCredits";
    public const string PREFAB_PATH_POPUP_LEVEL_SELECTION = "Prefabs/Popup/PopupLevelSelection";
    public const string PREFAB_PATH_POPUP_SETTINGS = "Prefabs/Popup/PopupSettings";
    public const string PREFAB_PATH_POPUP_PAUSE = "Prefabs/Popup/PopupPause";
    public const string PREFAB_PATH_POPUP_GAME_RESULT = "Prefabs/Popup/PopupGameResult";
    /// <summary>
    /// The failed result has its own prefab, PopupGameResultFailed, separate from PopupGameResult.
    /// </summary>
    public const string PREFAB_PATH_POPUP_GAME_RESULT_FAILED = "Prefabs/Popup/PopupGameResultFailed";
    public const string PREFAB_PATH_POPUP_HERO_UNLOCK = "Prefabs/Popup/PopupHeroUnlock";
    public const string PREFAB_PATH_POPUP_SHOP = "Prefabs/Popup/PopupShop";
	public const string PREFAB_PATH_POPUP_SHOP_NEW = "Prefabs/Popup/PopupShopNew";
    public const string PREFAB_PATH_POPUP_HERO_UPGRADE = "Prefabs/Popup/PopupHeroUpgrade";
    public const string PREFAB_PATH_POPUP_ALERT_DIALOG = "Prefabs/Popup/PopupAlert";
    public const string PREFAB_PATH_POPUP_PREMIUM_HERO_CONFIRM = "Prefabs/Popup/PopupPremiumHeroConfirm";
    public const string PREFAB_PATH_POPUP_VILLAIN_INFO = "Prefabs/Popup/PopupVillainInfo";
    public const string PREFAB_PATH_POPUP_SELECT_BOOSTER = "Prefabs/Popup/PopupSelectBooster";
    public const string PREFAB_PATH_POPUP_VILLAIN_INTRODUCTION = "Prefabs/Popup/PopupVillainIntroduction";

    /// <summary>
    /// Fifteen level configs, one per level number, differing only in the number that appears in
    /// both the constant name and the file name, e.g. PREFAB_PATH_LEVEL_CONFIG_LEVEL_7 is
    /// Level-7-Config. Nothing here maps a level number to its path, so a sixteenth level needs a
    /// new constant in the same pattern.
    /// </summary>
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_1 = "Prefabs/Ingame/LevelConfig/Level-1-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_2 = "Prefabs/Ingame/LevelConfig/Level-2-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_3 = "Prefabs/Ingame/LevelConfig/Level-3-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_4 = "Prefabs/Ingame/LevelConfig/Level-4-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_5 = "Prefabs/Ingame/LevelConfig/Level-5-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_6 = "Prefabs/Ingame/LevelConfig/Level-6-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_7 = "Prefabs/Ingame/LevelConfig/Level-7-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_8 = "Prefabs/Ingame/LevelConfig/Level-8-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_9 = "Prefabs/Ingame/LevelConfig/Level-9-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_10 = "Prefabs/Ingame/LevelConfig/Level-10-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_11 = "Prefabs/Ingame/LevelConfig/Level-11-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_12 = "Prefabs/Ingame/LevelConfig/Level-12-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_13 = "Prefabs/Ingame/LevelConfig/Level-13-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_14 = "Prefabs/Ingame/LevelConfig/Level-14-Config";
    public const string PREFAB_PATH_LEVEL_CONFIG_LEVEL_15 = "Prefabs/Ingame/LevelConfig/Level-15-Config";
    
    /// <summary>
    /// These are pool names, not paths: each equals the last segment of one entry in
    /// POOL_OBJECT_RESOURCE_PATHS, e.g. "Loot" from Prefabs/Ingame/Misc/Loot, with BoosterBomb and
    /// PopupHUD matching Prefabs/Ingame/Booster/BoosterBomb and Prefabs/HUD/PopupHUD the same way.
    /// </summary>
    public const string OBJECT_POOL_BOOSTER_BOMB = "BoosterBomb";
    public const string OBJECT_POOL_LOOT = "Loot";
    /// <summary>
    /// PopupHUD is the only entry under the HUD heading of the pool array, listed last.
    /// </summary>
    public const string OBJECT_POOL_POPUP_HUD = "PopupHUD";

    /// <summary>
    /// Resource paths of every prefab handed to the object pool. The comment headings group them by
    /// kind for reading only. Villain entries end in the same names that GetVillainSpriteNameByType
    /// returns, e.g. rowIds.BLACK_FANG gives "BlackFang", the last segment of
    /// "Prefabs/Characters/Villain/Animal/BlackFang".
    /// </summary>
    public static string[] POOL_OBJECT_RESOURCE_PATHS = new string[] {
        // SUPERHERO
        "Prefabs/Characters/Superhero/CrazyDino",
        "Prefabs/Characters/Superhero/CrimsonRay",
        "Prefabs/Characters/Superhero/DarkWitch",
        "Prefabs/Characters/Superhero/DragonEye",
        "Prefabs/Characters/Superhero/FrozenIce",
        "Prefabs/Characters/Superhero/HotFire",
        "Prefabs/Characters/Superhero/IronTitan",
        "Prefabs/Characters/Superhero/PoisonLady",
        "Prefabs/Characters/Superhero/RocketMachine",
        "Prefabs/Characters/Superhero/RubberMan",
        "Prefabs/Characters/Superhero/ShadowBlade",
        "Prefabs/Characters/Superhero/SonicWave",

        // VILLAIN - ALIEN
        "Prefabs/Characters/Villain/Alien/Alien",

        // VILLAIN - ANIMAL
        "Prefabs/Characters/Villain/Animal/Beast",
        "Prefabs/Characters/Villain/Animal/BlackFang",
        "Prefabs/Characters/Villain/Animal/Fang",
        "Prefabs/Characters/Villain/Animal/WhiteBeast",

        // VILLAIN - BOSS
        "Prefabs/Characters/Villain/Boss/BossAlien",
        "Prefabs/Characters/Villain/Boss/BossGeneral",
        "Prefabs/Characters/Villain/Boss/BossGolem",

        // VILLAIN - ELEMENTAL
        "Prefabs/Characters/Villain/Elemental/Electric",
        "Prefabs/Characters/Villain/Elemental/Hydro",
        "Prefabs/Characters/Villain/Elemental/Radiation",
        "Prefabs/Characters/Villain/Elemental/Sand",

        // VILLAIN - HUMAN
        "Prefabs/Characters/Villain/Human/FlameThrower",
        "Prefabs/Characters/Villain/Human/Giant",
        "Prefabs/Characters/Villain/Human/Gunner",
        "Prefabs/Characters/Villain/Human/IceThrower",
        "Prefabs/Characters/Villain/Human/PoisonThrower",
        "Prefabs/Characters/Villain/Human/Trooper",

        // VILLAIN - ROBOTIC
        "Prefabs/Characters/Villain/Robotic/Destroyer",
        "Prefabs/Characters/Villain/Robotic/Droid",
        "Prefabs/Characters/Villain/Robotic/HealthGenerator",
        "Prefabs/Characters/Villain/Robotic/PowerGenerator",
        "Prefabs/Characters/Villain/Robotic/ShieldGenerator",
        "Prefabs/Characters/Villain/Robotic/Tank",

        // OBJECT POOL - INGAME - EFFECT
        "Prefabs/Ingame/Effect/OnCast/Instant/Instant-Teleport",
        "Prefabs/Ingame/Effect/OnCast/Instant/Instant-PowerUp",
        "Prefabs/Ingame/Effect/OnCast/Projectile/HiddenProjectile-FlameFire",
        "Prefabs/Ingame/Effect/OnCast/Projectile/HiddenProjectile-IceBlast",
        "Prefabs/Ingame/Effect/OnCast/Projectile/HiddenProjectile-PoisonGas",
        "Prefabs/Ingame/Effect/OnCast/Projectile/Projectile-DarkSphere",
        "Prefabs/Ingame/Effect/OnCast/Projectile/Projectile-Fireball",
        "Prefabs/Ingame/Effect/OnCast/Projectile/Projectile-Rocket",
        "Prefabs/Ingame/Effect/OnCast/Ray/Ray-LaserBeam",
        "Prefabs/Ingame/Effect/OnCast/Ray/Ray-UltraBlast",
        "Prefabs/Ingame/Effect/OnCast/Ring/Ring-DeadlyPoison",
        "Prefabs/Ingame/Effect/OnCast/Ring/Ring-SonicScream",
        "Prefabs/Ingame/Effect/OnCast/Ring/Ring-SubZero",
        "Prefabs/Ingame/Effect/OnCast/Ring/Ring-ThunderRoar",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-LongFlameFire",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-LongIceBlast",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-LongPoisonGas",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-ShortFlameFire",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-ShortIceBlast",
        "Prefabs/Ingame/Effect/OnCast/Spray/Spray-ShortPoisonGas",
        
        "Prefabs/Ingame/Effect/OnDetect/Particle/OnDetectEffect-Smash",
        "Prefabs/Ingame/Effect/OnDetect/Particle/OnDetectEffect-Teleport",
        "Prefabs/Ingame/Effect/OnDetect/Particle/OnDetectEffect-Explosion",
        "Prefabs/Ingame/Effect/OnDetect/Sprite/OnDetectEffect-AlienPower",
        "Prefabs/Ingame/Effect/OnDetect/Sprite/OnDetectEffect-Buff",
        "Prefabs/Ingame/Effect/OnDetect/Sprite/OnDetectEffect-Heal",
        "Prefabs/Ingame/Effect/OnDetect/Sprite/OnDetectEffect-Shield",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-ClawSlash",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Common",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Invulnerable",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Poison",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-PowerDown",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-PowerUp",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Punch",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Shield",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-Shock",
        "Prefabs/Ingame/Effect/OnHit/Particle/OnHitEffect-SwordCut",
        "Prefabs/Ingame/Effect/OnHit/Sprite/OnHitEffect-Heal",
        "Prefabs/Ingame/Effect/Others/OnActivateEffect-UseSkill",
        "Prefabs/Ingame/Effect/Others/OnReadyEffect-Skill",
        "Prefabs/Ingame/Effect/Others/OnUpgradeEffect-Hero",
        "Prefabs/Ingame/Effect/Others/OnDeadEffect-Superhero",
        "Prefabs/Ingame/Effect/Others/OnDeadEffect-Villain",
        "Prefabs/Ingame/Effect/Others/VortexPoint",
        "Prefabs/Ingame/Effect/StatusIcon/EffectIcon",
        
        // OBJECT POOL - INGAME - SKILL
        "Prefabs/Skill/Skill-ClockwiseProjectile",
        "Prefabs/Skill/Skill-Ring",
        "Prefabs/Skill/Skill-RingProjectile",
        "Prefabs/Skill/Skill-Instant",
        "Prefabs/Skill/Skill-InstantJump",
        "Prefabs/Skill/Skill-Projectile",
        "Prefabs/Skill/Skill-Ray",
        "Prefabs/Skill/Skill-Spray",

        // OBJECT POOL - INGAME - ITEM
        "Prefabs/Ingame/Booster/BoosterBomb",
        "Prefabs/Ingame/Misc/AOEDetector",
        "Prefabs/Ingame/Misc/Loot",
        "Prefabs/Ingame/Misc/PathIndicator",

        // HUD
        "Prefabs/HUD/PopupHUD"
    };

    /// <summary>
    /// Maps a villain row id to a bare name with no folder, written as the id in PascalCase without
    /// underscores, e.g. HEALTH_GENERATOR gives "HealthGenerator" and WHITE_BEAST gives
    /// "WhiteBeast". There are 24 named cases, one for each of the 24 villain entries in
    /// POOL_OBJECT_RESOURCE_PATHS.
    /// </summary>
    public static string GetVillainSpriteNameByType(VillainLibrary.rowIds id)
    {
        // This starting value is never returned: the default label below catches every id without
        // a case, and every branch assigns a non-empty literal, so the method never yields an
        // empty string.
        string spriteName = string.Empty;
        switch (id)
        {
            // ALIEN shares its body with default, so an id that has no case of its own, such as an
            // integer cast to rowIds outside the named values, comes back as "Alien" instead of
            // failing; a new villain id needs its own case here or it will show as Alien.
            case VillainLibrary.rowIds.ALIEN:
            default:
                spriteName = "Alien";
                break;

            case VillainLibrary.rowIds.BEAST:
                spriteName = "Beast";
                break;

            // BLACK_FANG and FANG are distinct ids with distinct prefabs in the Animal folder, so
            // their cases stay separate.
            case VillainLibrary.rowIds.BLACK_FANG:
                spriteName = "BlackFang";
                break;

            // The three boss ids keep the Boss prefix in their names, matching the prefabs in the
            // Villain/Boss folder.
            case VillainLibrary.rowIds.BOSS_ALIEN:
                spriteName = "BossAlien";
                break;

            case VillainLibrary.rowIds.BOSS_GENERAL:
                spriteName = "BossGeneral";
                break;

            case VillainLibrary.rowIds.BOSS_GOLEM:
                spriteName = "BossGolem";
                break;

            case VillainLibrary.rowIds.DESTROYER:
                spriteName = "Destroyer";
                break;

            case VillainLibrary.rowIds.DROID:
                spriteName = "Droid";
                break;

            case VillainLibrary.rowIds.ELECTRIC:
                spriteName = "Electric";
                break;

            case VillainLibrary.rowIds.FANG:
                spriteName = "Fang";
                break;

            // Thrower ids keep the full word, so FLAME_THROWER gives "FlameThrower", the name of
            // its Human folder prefab.
            case VillainLibrary.rowIds.FLAME_THROWER:
                spriteName = "FlameThrower";
                break;

            case VillainLibrary.rowIds.GIANT:
                spriteName = "Giant";
                break;

            case VillainLibrary.rowIds.GUNNER:
                spriteName = "Gunner";
                break;

            // The health, power and shield generator ids map to names ending in Generator,
            // matching the three generator prefabs in the Villain/Robotic folder.
            case VillainLibrary.rowIds.HEALTH_GENERATOR:
                spriteName = "HealthGenerator";
                break;

            case VillainLibrary.rowIds.HYDRO:
                spriteName = "Hydro";
                break;

            case VillainLibrary.rowIds.ICE_THROWER:
                spriteName = "IceThrower";
                break;

            case VillainLibrary.rowIds.POISON_THROWER:
                spriteName = "PoisonThrower";
                break;

            case VillainLibrary.rowIds.POWER_GENERATOR:
                spriteName = "PowerGenerator";
                break;

            case VillainLibrary.rowIds.RADIATION:
                spriteName = "Radiation";
                break;

            case VillainLibrary.rowIds.SAND:
                spriteName = "Sand";
                break;

            case VillainLibrary.rowIds.SHIELD_GENERATOR:
                spriteName = "ShieldGenerator";
                break;

            case VillainLibrary.rowIds.TANK:
                spriteName = "Tank";
                break;

            case VillainLibrary.rowIds.TROOPER:
                spriteName = "Trooper";
                break;

            // Case order does not affect matching in a switch, so a new id can be added anywhere
            // among the cases.
            case VillainLibrary.rowIds.WHITE_BEAST:
                spriteName = "WhiteBeast";
                break;
        }

        // Each case makes a single assignment and breaks, so the result is exactly one of the 24
        // literals above.
        return spriteName;
    }
}
