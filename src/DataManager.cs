/*
 * Answers game-data queries by turning ids into rows of the Google2u sheet singletons. Actor
 * queries go from a superhero or villain row to its stat or skill-upgrade row. That row's base id
 * gets the level appended ("{id}_{level}") to pick the per-level stat or active-skill row. String
 * overloads parse the text into the matching rowIds enum with Helper.ParseEnum and delegate to the
 * enum overload. Reward queries map a map level and difficulty to a level configuration row, then
 * to a reward row whose five slots become GameReward objects. Actor stat and skill lookups return
 * null when the actor or upgrade row is missing or the level is above the row's cap.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Google2u;
using System.Linq;

/// <summary>
/// Holds no fields, so its methods can be called in any order and from anywhere.
/// </summary>
static class DataManager
{
    #region Superhero
    
    /// <summary>
    /// Lists every superhero row id, ordered by underlying enum value as Enum.GetValues returns
    /// them. A new list is built on each call.
    /// </summary>
    public static List<Google2u.SuperheroLibrary.rowIds> GetAllSuperherosIDList()
    {
        return Enum.GetValues(typeof(Google2u.SuperheroLibrary.rowIds)).Cast<Google2u.SuperheroLibrary.rowIds>().ToList();
    }

    /// <summary>
    /// String overload: parses actorId into a SuperheroLibrary row id, then delegates. The string
    /// overloads below that call Helper.ParseEnum follow the same pattern.
    /// </summary>
    public static Google2u.StatLibraryRow GetCurrentSuperheroStat(string actorId, int level)
    {
        return GetCurrentSuperheroStat(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// Walks superhero row, then the StatUpgradeLibrary row named by _Stats, then the per-level
    /// StatLibrary row. Only the upper bound is checked, so a level of 0 or below still passes and
    /// becomes an id ending in "_0" or lower. Above the cap, a warning is logged and null returned;
    /// a missing hero or upgrade row returns null without logging. Example: with _MaxStatLevel 10,
    /// level 11 logs and returns null, while level 10 looks up "&lt;_Stat&gt;_10".
    /// </summary>
    public static Google2u.StatLibraryRow GetCurrentSuperheroStat(Google2u.SuperheroLibrary.rowIds actorId, int level)
    {
        Google2u.SuperheroLibraryRow superheroData = GetSuperheroDataByID(actorId);
        if (superheroData != null)
        {
            if (level <= superheroData._MaxStatLevel)
            {
                Google2u.StatUpgradeLibraryRow statUpgradeData = Google2u.StatUpgradeLibrary.Instance.GetRow(superheroData._Stats);
                if (statUpgradeData != null)
                {
                    return GetStatByLevel(statUpgradeData._Stat, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, superheroData._MaxStatLevel));
            }
        }
        return null;
    }

    public static Google2u.ActiveSkillLibraryRow GetCurrentSuperheroNormalAttack(string actorId, int level)
    {
        return GetCurrentSuperheroNormalAttack(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// Same path as GetCurrentSuperheroStat, but reads _NormalAttack from the stat upgrade row. It
    /// resolves that id through GetActiveSkillByLevel, which retries at level 1 when the
    /// level-specific lookup throws. The cap is _MaxStatLevel.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetCurrentSuperheroNormalAttack(Google2u.SuperheroLibrary.rowIds actorId, int level)
    {
        Google2u.SuperheroLibraryRow superheroData = GetSuperheroDataByID(actorId);
        if (superheroData != null)
        {
            if (level <= superheroData._MaxStatLevel)
            {
                Google2u.StatUpgradeLibraryRow statUpgradeData = Google2u.StatUpgradeLibrary.Instance.GetRow(superheroData._Stats);
                if (statUpgradeData != null)
                {
                    return GetActiveSkillByLevel(statUpgradeData._NormalAttack, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, superheroData._MaxStatLevel));
            }
        }
        return null;
    }

    public static Google2u.ActiveSkillLibraryRow GetCurrentSuperheroActiveSkillAttack(string actorId, int level)
    {
        return GetCurrentSuperheroActiveSkillAttack(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// Goes through the ActiveSkillUpgradeLibrary row named by _ActiveSkills and its _SkillAttack
    /// id. The level is still capped by the hero's _MaxStatLevel.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetCurrentSuperheroActiveSkillAttack(Google2u.SuperheroLibrary.rowIds actorId, int level)
    {
        Google2u.SuperheroLibraryRow superheroData = GetSuperheroDataByID(actorId);
        if (superheroData != null)
        {
            if (level <= superheroData._MaxStatLevel)
            {
                Google2u.ActiveSkillUpgradeLibraryRow activeSkillUpgradeData = Google2u.ActiveSkillUpgradeLibrary.Instance.GetRow(superheroData._ActiveSkills);
                if (activeSkillUpgradeData != null)
                {
                    return GetActiveSkillByLevel(activeSkillUpgradeData._SkillAttack, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, superheroData._MaxStatLevel));
            }
        }
        return null;
    }

    public static List<string> GetSuperheroPassiveSkills(string actorId)
    {
        return GetSuperheroPassiveSkills(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(actorId));
    }

    /// <summary>
    /// Returns null when the hero row is missing. Otherwise it returns the result of
    /// GetPassiveSkillsByID, which is also null when _PassiveSkills names the NONE row.
    /// </summary>
    public static List<string> GetSuperheroPassiveSkills(Google2u.SuperheroLibrary.rowIds actorId)
    {
        Google2u.SuperheroLibraryRow superheroData = GetSuperheroDataByID(actorId);
        if (superheroData != null)
        {
            return GetPassiveSkillsByID(superheroData._PassiveSkills);
        }
        return null;
    }

    public static Google2u.SuperheroLibraryRow GetSuperheroDataByID(string actorId)
    {
        return GetSuperheroDataByID(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(actorId));
    }

    /// <summary>
    /// Every superhero row read in this class passes through here to the SuperheroLibrary
    /// singleton.
    /// </summary>
    public static Google2u.SuperheroLibraryRow GetSuperheroDataByID(Google2u.SuperheroLibrary.rowIds actorId)
    {
        return Google2u.SuperheroLibrary.Instance.GetRow(actorId);
    }

    #endregion

    #region Villain

    /// <summary>
    /// Villain counterpart of GetAllSuperherosIDList, ordered by underlying enum value.
    /// </summary>
    public static List<Google2u.VillainLibrary.rowIds> GetAllVillainsIDList()
    {
        return Enum.GetValues(typeof(Google2u.VillainLibrary.rowIds)).Cast<Google2u.VillainLibrary.rowIds>().ToList();
    }

    public static Google2u.StatLibraryRow GetCurrentVillainStat(string actorId, int level)
    {
        return GetCurrentVillainStat(Helper.ParseEnum<Google2u.VillainLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// Mirrors GetCurrentSuperheroStat for villain rows, capped by the villain's _MaxStatLevel.
    /// </summary>
    public static Google2u.StatLibraryRow GetCurrentVillainStat(Google2u.VillainLibrary.rowIds actorId, int level)
    {
        Google2u.VillainLibraryRow villainData = GetVillainDataByID(actorId);
        if (villainData != null)
        {
            if (level <= villainData._MaxStatLevel)
            {
                Google2u.StatUpgradeLibraryRow statUpgradeData = Google2u.StatUpgradeLibrary.Instance.GetRow(villainData._Stats);
                if (statUpgradeData != null)
                {
                    return GetStatByLevel(statUpgradeData._Stat, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, villainData._MaxStatLevel));
            }
        }
        return null;
    }

    public static Google2u.ActiveSkillLibraryRow GetCurrentVillainNormalAttack(string actorId, int level)
    {
        return GetCurrentVillainNormalAttack(Helper.ParseEnum<Google2u.VillainLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// The normal attack id comes from the stat upgrade row's _NormalAttack, so this cap is
    /// _MaxStatLevel.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetCurrentVillainNormalAttack(Google2u.VillainLibrary.rowIds actorId, int level)
    {
        Google2u.VillainLibraryRow villainData = GetVillainDataByID(actorId);
        if (villainData != null)
        {
            if (level <= villainData._MaxStatLevel)
            {
                Google2u.StatUpgradeLibraryRow statUpgradeData = Google2u.StatUpgradeLibrary.Instance.GetRow(villainData._Stats);
                if (statUpgradeData != null)
                {
                    return GetActiveSkillByLevel(statUpgradeData._NormalAttack, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, villainData._MaxStatLevel));
            }
        }
        return null;
    }

    public static Google2u.ActiveSkillLibraryRow GetCurrentVillainActiveSkillAttack(string actorId, int level)
    {
        return GetCurrentVillainActiveSkillAttack(Helper.ParseEnum<Google2u.VillainLibrary.rowIds>(actorId), level);
    }

    /// <summary>
    /// Unlike the superhero version, this level is capped by the villain's _MaxSkillLevel, and the
    /// warning reports that cap.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetCurrentVillainActiveSkillAttack(Google2u.VillainLibrary.rowIds actorId, int level)
    {
        Google2u.VillainLibraryRow villainData = GetVillainDataByID(actorId);
        if (villainData != null)
        {
            if (level <= villainData._MaxSkillLevel)
            {
                Google2u.ActiveSkillUpgradeLibraryRow activeSkillUpgradeData = Google2u.ActiveSkillUpgradeLibrary.Instance.GetRow(villainData._ActiveSkills);
                if (activeSkillUpgradeData != null)
                {
                    return GetActiveSkillByLevel(activeSkillUpgradeData._SkillAttack, level);
                }
            }
            else
            {
                Debug.LogWarning(string.Format("Level {0} was exceed max cap {1}", level, villainData._MaxSkillLevel));
            }
        }
        return null;
    }

    public static List<string> GetVillainPassiveSkills(string actorId)
    {
        return GetVillainPassiveSkills(Helper.ParseEnum<Google2u.VillainLibrary.rowIds>(actorId));
    }

    /// <summary>
    /// Returns null for a missing villain row, otherwise the parsed passive skill list for
    /// _PassiveSkills.
    /// </summary>
    public static List<string> GetVillainPassiveSkills(Google2u.VillainLibrary.rowIds actorId)
    {
        Google2u.VillainLibraryRow villainData = GetVillainDataByID(actorId);
        if (villainData != null)
        {
            return GetPassiveSkillsByID(villainData._PassiveSkills);
        }
        return null;
    }

    public static Google2u.VillainLibraryRow GetVillainDataByID(string actorId)
    {
        return GetVillainDataByID(Helper.ParseEnum<Google2u.VillainLibrary.rowIds>(actorId));
    }

    public static Google2u.VillainLibraryRow GetVillainDataByID(Google2u.VillainLibrary.rowIds actorId)
    {
        return Google2u.VillainLibrary.Instance.GetRow(actorId);
    }

    #endregion

    #region Stat

    /// <summary>
    /// Builds the per-level stat id as "{statId}_{level}", e.g. "ABC" at level 4 becomes "ABC_4".
    /// The id "NONE" is passed on without a suffix, so it is looked up as NONE rather than NONE_4.
    /// Equals is called on statId, so a null statId throws here.
    /// </summary>
    public static Google2u.StatLibraryRow GetStatByLevel(string statId, int level)
    {
        string statIdFormatted = statId;
        if (statId.Equals("NONE") == false)
        {
            statIdFormatted = string.Format("{0}_{1}", statId, level);
        }
        return GetStatByID(statIdFormatted);
    }

    public static Google2u.StatLibraryRow GetStatByID(string statId)
    {
        return GetStatByID(Helper.ParseEnum<Google2u.StatLibrary.rowIds>(statId));
    }

    /// <summary>
    /// The NONE row id returns null without touching the StatLibrary; any other id goes to the
    /// StatLibrary singleton.
    /// </summary>
    public static Google2u.StatLibraryRow GetStatByID(Google2u.StatLibrary.rowIds statId)
    {
        if (statId != Google2u.StatLibrary.rowIds.NONE)
        {
            return Google2u.StatLibrary.Instance.GetRow(statId);
        }
        return null;
    }

    #endregion

    #region Levels

    /// <summary>
    /// Joins the two enum names with an underscore, so the sheet needs a row named
    /// "{mapLevel}_{mapDifficulty}" for each pair used. The string overload of GetRow does the
    /// lookup.
    /// </summary>
    public static Google2u.LevelConfigurationLibraryRow GetLevelConfigurationByLevel(GameMapLevel mapLevel, MapLevelDifficulty mapDifficulty)
    {
        string levelConfigId = string.Format("{0}_{1}", mapLevel.ToString(), mapDifficulty.ToString());
        return GetLevelConfigurationByID(levelConfigId);
    }

    public static Google2u.LevelConfigurationLibraryRow GetLevelConfigurationByID(Google2u.LevelConfigurationLibrary.rowIds levelConfigId)
    {
        return Google2u.LevelConfigurationLibrary.Instance.GetRow(levelConfigId);
    }

    public static Google2u.LevelConfigurationLibraryRow GetLevelConfigurationByID(string levelConfigId)
    {
        return Google2u.LevelConfigurationLibrary.Instance.GetRow(levelConfigId);
    }

    #endregion

    #region Skills

    /// <summary>
    /// Resolves "{skillId}_{level}" to an active-skill row. If that lookup throws, the catch
    /// retries with level 1: "ABC" at level 7 first tries "ABC_7", then "ABC_1". An exception from
    /// the retry is not caught and reaches the caller. "NONE" is never suffixed on either try.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetActiveSkillByLevel(string skillId, int level)
    {
        string skillIdFormatted = skillId;
        if (skillId.Equals("NONE") == false)
        {
            skillIdFormatted = string.Format("{0}_{1}", skillId, level);
        }

        Google2u.ActiveSkillLibraryRow outcome = null;
        try
        {
            outcome = GetActiveSkillByID(skillIdFormatted);
        }
        catch
        {
            if (outcome == null)
            {
                if (skillId.Equals("NONE") == false)
                {
                    skillIdFormatted = string.Format("{0}_1", skillId);
                }
                outcome = GetActiveSkillByID(skillIdFormatted);
            }
        }
        return outcome;
    }

    public static Google2u.ActiveSkillLibraryRow GetActiveSkillByID(string skillId)
    {
        return GetActiveSkillByID(Helper.ParseEnum<Google2u.ActiveSkillLibrary.rowIds>(skillId));
    }

    /// <summary>
    /// The NONE row id returns null; other ids go to the ActiveSkillLibrary singleton.
    /// </summary>
    public static Google2u.ActiveSkillLibraryRow GetActiveSkillByID(Google2u.ActiveSkillLibrary.rowIds skillId)
    {
        if (skillId != Google2u.ActiveSkillLibrary.rowIds.NONE)
        {
            return Google2u.ActiveSkillLibrary.Instance.GetRow(skillId);
        }
        return null;
    }

    public static Google2u.SkillTypeRow GetSkillTypeByID(string skillTypeId)
    {
        return Google2u.SkillType.Instance.GetRow(skillTypeId);
    }

    public static Google2u.SkillTypeRow GetSkillTypeByID(Google2u.SkillType.rowIds skillTypeId)
    {
        return Google2u.SkillType.Instance.GetRow(skillTypeId);
    }

    public static List<string> GetPassiveSkillsByID(string skillId)
    {
        return GetPassiveSkillsByID(Helper.ParseEnum<Google2u.PassiveSkillLibrary.rowIds>(skillId));
    }

    /// <summary>
    /// Splits the row's comma-separated _SkillEffectList and drops one "NONE" entry. List.Remove
    /// deletes only the first match and entries are not trimmed. So "A,NONE,B" gives [A, B],
    /// "NONE,NONE" leaves [NONE], "NONE" alone gives an empty list, and "A, NONE" keeps " NONE".
    /// The NONE row id returns null, so callers see null or a possibly empty list.
    /// </summary>
    public static List<string> GetPassiveSkillsByID(Google2u.PassiveSkillLibrary.rowIds skillId)
    {
        if (skillId != Google2u.PassiveSkillLibrary.rowIds.NONE)
        {
            Google2u.PassiveSkillLibraryRow passiveSkillData = Google2u.PassiveSkillLibrary.Instance.GetRow(skillId);
            string[] stringList = passiveSkillData._SkillEffectList.Split(',');
            List<string> outcome = new List<string>(stringList);
            outcome.Remove(Google2u.SkillType.rowIds.NONE.ToString());
            return outcome;
        }
        return null;
    }

    public static Google2u.SkillEffectRow GetSkillEffectByID(Google2u.SkillEffect.rowIds effectId)
    {
        return Google2u.SkillEffect.Instance.GetRow(effectId);
    }

    #endregion

    #region Booster

    public static Google2u.BoosterItemLibraryRow GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds itemId)
    {
        return Google2u.BoosterItemLibrary.Instance.GetRow(itemId);
    }

    #endregion

    #region GameReward

    /// <summary>
    /// Builds a level's rewards: level configuration row, then its _Reward id, then the
    /// GameRewardLibrary row. That row's five reward and quantity slot pairs are read in order 1 to
    /// 5. Slots holding "NONE" are skipped, so the list has 0 to 5 entries in slot order. Any value
    /// other than "NONE" or "RANDOM_BOOSTER" is used as the reward id as it stands. Because of the
    /// random draw, two calls for the same level can return different lists.
    /// </summary>
    public static List<GameReward> GetGameRewardsByLevel(GameMapLevel mapLevel, MapLevelDifficulty mapDifficulty)
    {
        Google2u.LevelConfigurationLibraryRow levelConfigData = DataManager.GetLevelConfigurationByLevel(mapLevel, mapDifficulty);
        Google2u.GameRewardLibraryRow gameRewardData = DataManager.GetGameRewardLibraryByID(levelConfigData._Reward);

        List<GameReward> rewardList = new List<GameReward>();
        if (gameRewardData._Reward1.Equals("NONE") == false)
        {
            GameReward reward = null;
            if (gameRewardData._Reward1.Equals("RANDOM_BOOSTER"))
            {
                // Random.value lies in [0, 1]. Below 0.30 gives the bomb (30%), 0.30 up to below
                // 0.60 the power serum (30%), and the rest the gem serum (40%). Example: 0.45
                // fails the first test and passes the second, giving BOOSTER_POWER_SERUM with this
                // slot's quantity.
                float tempRandomValue = UnityEngine.Random.value;
                if (tempRandomValue < 0.30f)
                {
                    reward = new GameReward("BOOSTER_BOMB", gameRewardData._RewardQuantity1);
                }
                else if (tempRandomValue < 0.60f)
                {
                    reward = new GameReward("BOOSTER_POWER_SERUM", gameRewardData._RewardQuantity1);
                }
                else
                {
                    reward = new GameReward("BOOSTER_GEM_SERUM", gameRewardData._RewardQuantity1);
                }
            }
            else
            {
                reward = new GameReward(gameRewardData._Reward1, gameRewardData._RewardQuantity1);
            }
            rewardList.Add(reward);
        }

        // Slots 2 to 5 repeat slot 1's rules, each with its own quantity and its own independent
        // random draw.
        if (gameRewardData._Reward2.Equals("NONE") == false)
        {
            GameReward reward = null;
            if (gameRewardData._Reward2.Equals("RANDOM_BOOSTER"))
            {
                float tempRandomValue = UnityEngine.Random.value;
                if (tempRandomValue < 0.30f)
                {
                    reward = new GameReward("BOOSTER_BOMB", gameRewardData._RewardQuantity2);
                }
                else if (tempRandomValue < 0.60f)
                {
                    reward = new GameReward("BOOSTER_POWER_SERUM", gameRewardData._RewardQuantity2);
                }
                else
                {
                    reward = new GameReward("BOOSTER_GEM_SERUM", gameRewardData._RewardQuantity2);
                }
            }
            else
            {
                reward = new GameReward(gameRewardData._Reward2, gameRewardData._RewardQuantity2);
            }
            rewardList.Add(reward);
        }

        if (gameRewardData._Reward3.Equals("NONE") == false)
        {
            GameReward reward = null;
            if (gameRewardData._Reward3.Equals("RANDOM_BOOSTER"))
            {
                float tempRandomValue = UnityEngine.Random.value;
                if (tempRandomValue < 0.30f)
                {
                    reward = new GameReward("BOOSTER_BOMB", gameRewardData._RewardQuantity3);
                }
                else if (tempRandomValue < 0.60f)
                {
                    reward = new GameReward("BOOSTER_POWER_SERUM", gameRewardData._RewardQuantity3);
                }
                else
                {
                    reward = new GameReward("BOOSTER_GEM_SERUM", gameRewardData._RewardQuantity3);
                }
            }
            else
            {
                reward = new GameReward(gameRewardData._Reward3, gameRewardData._RewardQuantity3);
            }
            rewardList.Add(reward);
        }

        if (gameRewardData._Reward4.Equals("NONE") == false)
        {
            GameReward reward = null;
            if (gameRewardData._Reward4.Equals("RANDOM_BOOSTER"))
            {
                float tempRandomValue = UnityEngine.Random.value;
                if (tempRandomValue < 0.30f)
                {
                    reward = new GameReward("BOOSTER_BOMB", gameRewardData._RewardQuantity4);
                }
                else if (tempRandomValue < 0.60f)
                {
                    reward = new GameReward("BOOSTER_POWER_SERUM", gameRewardData._RewardQuantity4);
                }
                else
                {
                    reward = new GameReward("BOOSTER_GEM_SERUM", gameRewardData._RewardQuantity4);
                }
            }
            else
            {
                reward = new GameReward(gameRewardData._Reward4, gameRewardData._RewardQuantity4);
            }
            rewardList.Add(reward);
        }

        if (gameRewardData._Reward5.Equals("NONE") == false)
        {
            GameReward reward = null;
            if (gameRewardData._Reward5.Equals("RANDOM_BOOSTER"))
            {
                float tempRandomValue = UnityEngine.Random.value;
                if (tempRandomValue < 0.30f)
                {
                    reward = new GameReward("BOOSTER_BOMB", gameRewardData._RewardQuantity5);
                }
                else if (tempRandomValue < 0.60f)
                {
                    reward = new GameReward("BOOSTER_POWER_SERUM", gameRewardData._RewardQuantity5);
                }
                else
                {
                    reward = new GameReward("BOOSTER_GEM_SERUM", gameRewardData._RewardQuantity5);
                }
            }
            else
            {
                reward = new GameReward(gameRewardData._Reward5, gameRewardData._RewardQuantity5);
            }
            rewardList.Add(reward);
        }

        return rewardList;
    }

    //Used to check which superheros is available to unlock
    public static List<Google2u.SuperheroLibrary.rowIds> GetUnlockableSuperherosByLevel(GameMapLevel mapLevel)
    {
        // The map level's underlying enum value is compared with each hero's _UnlockLevel, so
        // GameMapLevel values must be numbered to match that column. Example: a map level with
        // value 3 admits heroes whose _UnlockLevel is 3 or less.
        int numLevel = (int)mapLevel;
        List<Google2u.SuperheroLibrary.rowIds> availableHeroList = new List<Google2u.SuperheroLibrary.rowIds>();
        foreach(Google2u.SuperheroLibrary.rowIds superheroID in System.Enum.GetValues(typeof(Google2u.SuperheroLibrary.rowIds)))
        {
            // All three tests must hold: the level is reached, GameUtils reports the hero
            // recruitable, and GameUtils does not report it locked. && stops at the first failing
            // test, so the GameUtils calls run only for heroes whose unlock level is reached.
            if (numLevel >= DataManager.GetSuperheroDataByID(superheroID)._UnlockLevel && GameUtils.GetHeroRecruitableStatusByType(superheroID) && GameUtils.GetHeroLockStatusByType(superheroID) == false)
            {
                availableHeroList.Add(superheroID);
            }
        }
        return availableHeroList;
    }

    //Used to check which enemies will appear on per level basis
    public static List<Google2u.VillainLibrary.rowIds> GetVillainsByLevel(GameMapLevel mapLevel, MapLevelDifficulty mapDifficulty)
    {
        List<Google2u.VillainLibrary.rowIds> availableVillainList = new List<Google2u.VillainLibrary.rowIds>();
        // The wave layout comes from GameController's LevelConfiguration, not from the sheet row
        // used by GetLevelConfigurationByLevel. A null configuration yields an empty list.
        LevelConfiguration currentLvlConfig = GameController.Instance.GetLevelConfigurationByLevel(mapLevel);
        if (currentLvlConfig != null)
        {
            LevelWave[] levelWaveList = currentLvlConfig.GetLevelWaves(mapDifficulty);
            // Walks waves, then enemy groups, then enemy entries, and keeps each villain id once,
            // in order of first appearance; the Contains check does the deduplication.
            foreach (LevelWave levelWave in levelWaveList)
            {
                foreach (LevelSubWave subWave in levelWave.enemiesGroups)
                {
                    foreach (LevelSubSubWave subSubWave in subWave.enemies)
                    {
                        if (availableVillainList.Contains(subSubWave.enemies) == false)
                        {
                            availableVillainList.Add(subSubWave.enemies);
                        }
                    }
                }
            }
        }
        return availableVillainList;
    }

    /// <summary>
    /// Same deduplicating walk as GetVillainsByLevel, limited to the enemy groups of one wave.
    /// </summary>
    public static List<Google2u.VillainLibrary.rowIds> GetVillainsByWave(LevelWave wave)
    {
        List<Google2u.VillainLibrary.rowIds> ret = new List<Google2u.VillainLibrary.rowIds>();
        foreach (LevelSubWave subWave in wave.enemiesGroups)
        {
            foreach (LevelSubSubWave subSubWave in subWave.enemies)
            {
                if (ret.Contains(subSubWave.enemies) == false)
                {
                    ret.Add(subSubWave.enemies);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Enum and string overloads both go straight to the GameRewardLibrary singleton.
    /// </summary>
    public static Google2u.GameRewardLibraryRow GetGameRewardLibraryByID(Google2u.GameRewardLibrary.rowIds levelRewardId)
    {
        return Google2u.GameRewardLibrary.Instance.GetRow(levelRewardId);
    }

    public static Google2u.GameRewardLibraryRow GetGameRewardLibraryByID(string levelRewardId)
    {
        return Google2u.GameRewardLibrary.Instance.GetRow(levelRewardId);
    }

    /// <summary>
    /// Enum and string overloads both read the GameRewardType singleton directly.
    /// </summary>
    public static Google2u.GameRewardTypeRow GetGameRewardTypeByID(Google2u.GameRewardType.rowIds gameRewardId)
    {
        return Google2u.GameRewardType.Instance.GetRow(gameRewardId);
    }

    public static Google2u.GameRewardTypeRow GetGameRewardTypeByID(string gameRewardId)
    {
        return Google2u.GameRewardType.Instance.GetRow(gameRewardId);
    }

    #endregion
}
