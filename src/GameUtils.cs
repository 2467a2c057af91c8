/*
 * Static helpers that turn hero, map-level and difficulty values into sprite names and display
 * strings, and that read the save data held by GameSaveSystem.Instance to answer level, lock, star
 * and unlock questions. Each save-backed query copies the current list to an array, scans it in
 * list order, takes the first match and falls back to a fixed default when no record matches. The
 * villain query also reads VillainUnlockLibrary rows by a computed index. A hash helper turns text
 * into a shortened SHA-256 hex string.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Google2u;

public class GameUtils {

    /// <summary>
    /// Maps each hero to its avatar sprite name, and here the sprite number follows the listed hero
    /// order (HOT_FIRE gives avatar_hero01A, DARK_WITCH gives avatar_hero12A); any value not listed
    /// falls back to the HOT_FIRE avatar.
    /// </summary>
    public static string GetHeroSpriteIconNameByType(SuperheroLibrary.rowIds index)
    { 

        string returnValue = string.Empty;
        switch (index)
        {
            case SuperheroLibrary.rowIds.HOT_FIRE:
                returnValue = "avatar_hero01A";
                break;   
            case SuperheroLibrary.rowIds.IRON_TITAN:
                returnValue = "avatar_hero02A";
                break;   
            case SuperheroLibrary.rowIds.FROZEN_ICE:
                returnValue = "avatar_hero03A";
                break;   
            case SuperheroLibrary.rowIds.POISON_LADY:
                returnValue = "avatar_hero04A";
                break;   
            case SuperheroLibrary.rowIds.SONIC_WAVE:
                returnValue = "avatar_hero05A";
                break;   
            case SuperheroLibrary.rowIds.SHADOW_BLADE:
                returnValue = "avatar_hero06A";
                break;   
            case SuperheroLibrary.rowIds.DRAGON_EYE:
                returnValue = "avatar_hero07A";
                break;   
            case SuperheroLibrary.rowIds.CRAZY_DINO:
                returnValue = "avatar_hero08A";
                break;   
            case SuperheroLibrary.rowIds.CRIMSON_RAY:
                returnValue = "avatar_hero09A";
                break;   
            case SuperheroLibrary.rowIds.ROCKET_MACHINE:
                returnValue = "avatar_hero10A";
                break;   
            case SuperheroLibrary.rowIds.RUBBER_MAN:
                returnValue = "avatar_hero11A";
                break;   
            case SuperheroLibrary.rowIds.DARK_WITCH:
                returnValue = "avatar_hero12A";
                break;
            default:
                returnValue = "avatar_hero01A";
                break;   
        }

        return returnValue;
    }

    /// <summary>
    /// The numbers in these sprite names do not follow the avatar numbering, so one name cannot be
    /// derived from the other: POISON_LADY is avatar_hero04A there but hero10 here. Unlisted values
    /// fall back to hero11, the same sprite as CRAZY_DINO.
    /// </summary>
    public static string GetHeroSpriteNameByType(SuperheroLibrary.rowIds id)
    {

        string returnValue = string.Empty;
        switch (id)
        {
            case SuperheroLibrary.rowIds.HOT_FIRE:
                returnValue = "hero01";
                break;   
            case SuperheroLibrary.rowIds.IRON_TITAN:
                returnValue = "hero02";
                break;   
            case SuperheroLibrary.rowIds.FROZEN_ICE:
                returnValue = "hero03";
                break;   
            case SuperheroLibrary.rowIds.POISON_LADY:
                returnValue = "hero10";
                break;   
            case SuperheroLibrary.rowIds.SONIC_WAVE:
                returnValue = "hero04";
                break;   
            case SuperheroLibrary.rowIds.SHADOW_BLADE:
                returnValue = "hero05";
                break;   
            case SuperheroLibrary.rowIds.DRAGON_EYE:
                returnValue = "hero06";
                break;   
            case SuperheroLibrary.rowIds.CRAZY_DINO:
                returnValue = "hero11";
                break;   
            case SuperheroLibrary.rowIds.CRIMSON_RAY:
                returnValue = "hero07";
                break;   
            case SuperheroLibrary.rowIds.ROCKET_MACHINE:
                returnValue = "hero12";
                break;   
            case SuperheroLibrary.rowIds.RUBBER_MAN:
                returnValue = "hero08";
                break;   
            case SuperheroLibrary.rowIds.DARK_WITCH:
                returnValue = "hero09";
                break;
            default:
                returnValue = "hero11";
                break;   
        }

        return returnValue;
    }

    /// <summary>
    /// Several levels share one icon: for example LEVEL_9 falls in the LEVEL_8 to LEVEL_10 group
    /// and returns level_icon05. Unlisted values get level_icon01.
    /// </summary>
    public static string GetLevelMapIconByLevel(GameMapLevel level)
    {
        string returnValue = string.Empty;  

        switch(level)
        {
            case GameMapLevel.LEVEL_1:
                returnValue = "level_icon01";
                break;
            case GameMapLevel.LEVEL_2:
            case GameMapLevel.LEVEL_3:
            case GameMapLevel.LEVEL_4:
                returnValue = "level_icon02";
                break;
            case GameMapLevel.LEVEL_5:
                returnValue = "level_icon03";
                break;
            case GameMapLevel.LEVEL_6:
            case GameMapLevel.LEVEL_7:
                returnValue = "level_icon04";
                break;
            case GameMapLevel.LEVEL_8:
            case GameMapLevel.LEVEL_9:
            case GameMapLevel.LEVEL_10:
                returnValue = "level_icon05";
                break;
            case GameMapLevel.LEVEL_11:
            case GameMapLevel.LEVEL_12:
            case GameMapLevel.LEVEL_13:
                returnValue = "level_icon06";
                break;
            case GameMapLevel.LEVEL_14:
            case GameMapLevel.LEVEL_15:
                returnValue = "level_icon07";
                break;
            default:
                returnValue = "level_icon01";
                break;
        }

        return returnValue;
    }

    /// <summary>
    /// The switch turns LEVEL_n into the plain number n (LEVEL_12 gives 12). Any unlisted value
    /// keeps the starting 1. The number is then placed into the format string that StringTable
    /// entry 37 returns.
    /// </summary>
    public static string GetMapLevelNameByLevelType(GameMapLevel level)
    {
        int value = 1;

        switch (level)
        {
            case GameMapLevel.LEVEL_1:
                value = 1;
                break;
            case GameMapLevel.LEVEL_2:
                value = 2;
                break;
            case GameMapLevel.LEVEL_3:
                value = 3;
                break;
            case GameMapLevel.LEVEL_4:
                value = 4;
                break;
            case GameMapLevel.LEVEL_5:
                value = 5;
                break;
            case GameMapLevel.LEVEL_6:
                value = 6;
                break;
            case GameMapLevel.LEVEL_7:
                value = 7;
                break;
            case GameMapLevel.LEVEL_8:
                value = 8;
                break;
            case GameMapLevel.LEVEL_9:
                value = 9;
                break;
            case GameMapLevel.LEVEL_10:
                value = 10;
                break;
            case GameMapLevel.LEVEL_11:
                value = 11;
                break;
            case GameMapLevel.LEVEL_12:
                value = 12;
                break;
            case GameMapLevel.LEVEL_13:
                value = 13;
                break;
            case GameMapLevel.LEVEL_14:
                value = 14;
                break;
            case GameMapLevel.LEVEL_15:
                value = 15;
                break;
        }

        return string.Format(StringTable.GetString(37), value);
    }

    /// <summary>
    /// One thumbnail per level, map01 to map15, with map01 as the fallback for unlisted values.
    /// </summary>
    public static string GetLevelMapThumbnailByLevel(GameMapLevel level)
    {
        string returnValue = string.Empty;  
        switch (level)
        {
            case GameMapLevel.LEVEL_1:
                returnValue = "map01";
                break;
            case GameMapLevel.LEVEL_2:
                returnValue = "map02";
                break;
            case GameMapLevel.LEVEL_3:
                returnValue = "map03";
                break;
            case GameMapLevel.LEVEL_4:
                returnValue = "map04";
                break;
            case GameMapLevel.LEVEL_5:
                returnValue = "map05";
                break;
            case GameMapLevel.LEVEL_6:
                returnValue = "map06";
                break;
            case GameMapLevel.LEVEL_7:
                returnValue = "map07";
                break;
            case GameMapLevel.LEVEL_8:
                returnValue = "map08";
                break;
            case GameMapLevel.LEVEL_9:
                returnValue = "map09";
                break;
            case GameMapLevel.LEVEL_10:
                returnValue = "map10";
                break;
            case GameMapLevel.LEVEL_11:
                returnValue = "map11";
                break;
            case GameMapLevel.LEVEL_12:
                returnValue = "map12";
                break;
            case GameMapLevel.LEVEL_13:
                returnValue = "map13";
                break;
            case GameMapLevel.LEVEL_14:
                returnValue = "map14";
                break;
            case GameMapLevel.LEVEL_15:
                returnValue = "map15";
                break;
            default:
                returnValue = "map01";
                break;
        }
        return returnValue;
    }

    /// <summary>
    /// The difficulty name comes from string table entries 11, 12 or 13 and stays empty for an
    /// unlisted difficulty. It is then wrapped twice, first by format entry 52 and then by format
    /// entry 51, so both format strings must take a {0} argument.
    /// </summary>
    public static string GetMapDiffNameByType(MapLevelDifficulty diff)
    {
        string value = string.Empty;

        switch (diff)
        {
            case MapLevelDifficulty.EASY:
                value = StringTable.GetString(11);
                break;
            case MapLevelDifficulty.NORMAL:
                value = StringTable.GetString(12);
                break;
            case MapLevelDifficulty.HARD:
                value = StringTable.GetString(13);
                break;
        }

        value = string.Format(StringTable.GetString(52), value);

        return string.Format(StringTable.GetString(51),value);
    }

    /// <summary>
    /// Returns HeroLevel from the first saved hero record whose type matches, or 1 when the hero
    /// has no saved record.
    /// </summary>
    public static int GetHeroCurrentLevelByType(SuperheroLibrary.rowIds index)
    {
        int returnValue = 1;

        GameSaveHeroesInfo.HeroesDictionaryInfo[] data = GameSaveSystem.Instance.HeroesInfo.GetHeroesDictionaryData().ToArray(); 

        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].GetSuperHeroType().Equals(index))
            {
                returnValue = data[i].HeroLevel; 
                break;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Uses the same scan as the hero level lookup but returns SkillLevel, again defaulting to 1
    /// when no record matches.
    /// </summary>
    public static int GetHeroCurrentSkillLevelByType(SuperheroLibrary.rowIds index)
    {
        int returnValue = 1;

        GameSaveHeroesInfo.HeroesDictionaryInfo[] data = GameSaveSystem.Instance.HeroesInfo.GetHeroesDictionaryData().ToArray(); 

        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].GetSuperHeroType().Equals(index))
            {
                returnValue = data[i].SkillLevel; 
                break;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Returns true for locked. The hero's _UnlockLevel is compared with each saved level's integer
    /// enum value, and only the first record in list order whose value is at least that level
    /// decides the result: the hero is unlocked if that record has any easy-difficulty star.
    /// </summary>
    public static bool GetHeroLockStatusByType(SuperheroLibrary.rowIds index)
    {
        bool returnValue = true;
        
        int levelUnlock = DataManager.GetSuperheroDataByID(index)._UnlockLevel;

        GameSaveLevelInfo.MapLevelInfo[] data = GameSaveSystem.Instance.LevelInfo.GetMapLevelInfoList().ToArray();

        for (int i = 0; i < data.Length; i++)
        {
            // If no saved record reaches the unlock level, the loop never breaks and returnValue
            // keeps its starting true.
            if ((int)data[i].LevelNumber >= levelUnlock)
            {
                if (data[i].LevelEasy.StarLevel != MapLevelStarAchievement.NONE)
                {
                    returnValue = false;
                }
                else
                {
                    returnValue = true;
                }

                break;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Returns the saved IsLock flag of the first matching hero record, and true when the hero has
    /// no saved record.
    /// </summary>
    public static bool GetHeroRecruitableStatusByType(SuperheroLibrary.rowIds index)
    {
        bool returnValue = true;
        
        GameSaveHeroesInfo.HeroesDictionaryInfo[] data = GameSaveSystem.Instance.HeroesInfo.GetHeroesDictionaryData().ToArray(); 

        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].GetSuperHeroType().Equals(index))
            {
                returnValue = data[i].IsLock; 
                break;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Collects the types of all saved hero records whose IsLock is false, in save-list order; the
    /// result is empty when nothing is saved.
    /// </summary>
    public static List<SuperheroLibrary.rowIds> GetUnlockedHeros()
    {
        List<SuperheroLibrary.rowIds> returnValue = new List<SuperheroLibrary.rowIds>();

        GameSaveHeroesInfo.HeroesDictionaryInfo[] data = GameSaveSystem.Instance.HeroesInfo.GetHeroesDictionaryData().ToArray(); 

        for (int i = 0; i < data.Length; i++)
        {
            if (!data[i].IsLock)
            {
                returnValue.Add(data[i].GetSuperHeroType());
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Returns the stars stored for the given difficulty on the first record with this level
    /// number, or NONE when the level has no saved record.
    /// </summary>
    public static MapLevelStarAchievement GetLevelStarByLevelNumber(GameMapLevel levelNumber, MapLevelDifficulty difficulty)
    {
        MapLevelStarAchievement returnValue = MapLevelStarAchievement.NONE;

        GameSaveLevelInfo.MapLevelInfo[] data = GameSaveSystem.Instance.LevelInfo.GetMapLevelInfoList().ToArray(); 

        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].LevelNumber.Equals(levelNumber))
            {
                returnValue = data[i].GetStarByDifficulty(difficulty); 
                break;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Returns true for locked. Only records whose level value is at least the requested one are
    /// examined, and each is judged by its predecessor in the list.
    /// </summary>
    public static bool GetMapLockStatusByLevelType(GameMapLevel type)
    {
        bool returnValue = true;
        
        GameSaveLevelInfo.MapLevelInfo[] data = GameSaveSystem.Instance.LevelInfo.GetMapLevelInfoList().ToArray();

        for (int i = 0; i < data.Length; i++)
        {
            if ((int)data[i].LevelNumber >= (int)type)
            {
                // A qualifying record at index 0 has no predecessor, so it counts as unlocked.
                // Otherwise a record is unlocked when the record before it has an easy star. If
                // that star is NONE, the loop moves on and the next qualifying record is tested
                // against this one. For example, a record at index 2 checks index 1, then index 3
                // checks index 2, and so on; the method returns true only if none of these checks
                // pass.
                if ((i - 1) >= 0)
                {
                    if (data[i-1].LevelEasy.StarLevel != MapLevelStarAchievement.NONE)
                    {
                        returnValue = false;
                        break;
                    }
                }
                else
                {
                    returnValue = false;
                    break;
                }
                
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Gathers villains from the unlock table, one row per map and difficulty; the row index is map
    /// * the table's difficulty count per map + difficulty.
    /// </summary>
    public static List<VillainLibrary.rowIds> GetVillainUnlockListByLevel(GameMapLevel map, MapLevelDifficulty difficulty)
    {
        List<VillainLibrary.rowIds> result = new List<VillainLibrary.rowIds>();

        List<string> villainNameList = null;

        // This is the number of unlock rows per map. For example, 45 rows and 15 enum values give
        // 3. Integer division drops any leftover rows.
        int DifficultyCounts = VillainUnlockLibrary.Instance.Rows.Count / System.Enum.GetValues(typeof(GameMapLevel)).Length;

        // Maps below the given one are walked with every difficulty, the given map up to the given
        // difficulty, and duplicates are skipped.
        for (int i = 0; i < (int)map; i++)
        {
            // i is the map's 0-based index, so the given map is the last pass.
            if (i + 1 == (int)map)
            {
                // The bound is inclusive, so the requested difficulty's own row is read. For
                // example, with 3 rows per map, i = 2 and j = 1 read row 7.
                for (int j = 0; j <= (int)difficulty; j++)
                {
                    villainNameList = VillainUnlockLibrary.Instance.GetRow(
                        (VillainUnlockLibrary.rowIds)(i * (DifficultyCounts) + j))._Villain_ID;

                    for (int k = 0; k < villainNameList.Count; k++)
                    {
                        // Enum.Parse throws an ArgumentException if a table entry is not a
                        // VillainLibrary.rowIds name, which aborts the whole call.
                        VillainLibrary.rowIds value = (VillainLibrary.rowIds)System.Enum.Parse(typeof(VillainLibrary.rowIds), villainNameList[k]);
                        
                        // Contains keeps the list free of duplicates and in first-seen order. Each
                        // check is a linear scan, so the cost grows with the result size.
                        if ( !result.Contains(value ) )
                        {
                            result.Add(value);    
                        }
                    }
                }

                break;
            }

            // Maps before the requested one contribute every difficulty row.
            for (int j = 0; j < (DifficultyCounts); j++)
            {
                villainNameList = VillainUnlockLibrary.Instance.GetRow(
                    (VillainUnlockLibrary.rowIds)(i * (DifficultyCounts) + j)
                    )._Villain_ID;

                for (int k = 0; k < villainNameList.Count; k++)
                {
                    VillainLibrary.rowIds value = (VillainLibrary.rowIds)System.Enum.Parse(typeof(VillainLibrary.rowIds), villainNameList[k]);

                    if (!result.Contains(value))
                    {
                        result.Add(value);
                    }
                }
            }
        }

        // This uses Debug.Log directly, so it prints whether or not DebugManager.isEnabled is set.
        for (int i = 0; i < result.Count; i++)
        {
            Debug.Log(result[i]);
        }

        return result;
    }

    /// <summary>
    /// Defers entirely to the villain save data.
    /// </summary>
    public static bool GetIsNewVillainById(VillainLibrary.rowIds id)
    {
        return GameSaveSystem.Instance.VillainsInfo.GetIsNewVillainById(id);
    }

    /// <summary>
    /// Returns an empty string for null or empty input. Otherwise the text is encoded as ASCII, so
    /// each non-ASCII character becomes '?' before hashing, and different inputs can then give the
    /// same hash.
    /// </summary>
    public static string GetStringSha256Hash(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        
        using (var sha = new System.Security.Cryptography.SHA256Managed())
        {
            string returnValue = string.Empty;
            var textData = System.Text.Encoding.ASCII.GetBytes(text);
            var hash = sha.ComputeHash(textData);

            foreach (var byteValue in hash)
            {
                // Each byte becomes two lowercase hex digits (0x0A becomes "0a"), so the 32-byte
                // digest yields 64 characters.
                returnValue += byteValue.ToString("x2");
            }

            // Keeps the first 32 hex characters, which encode only the first 16 bytes of the
            // digest.
            return returnValue.Substring(0, 32);
        } 
    }
}
