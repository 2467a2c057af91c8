/*
 * A scene component that holds each difficulty's wave lists as set in the inspector. Its
 * properties return the startup hero points, shields and manual next-wave reward from DataManager
 * for the level and difficulty currently chosen in GameController. The boost values and the hero
 * build list are read straight from GameController.Instance and GameUtils.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using Google2u;


//------------------------------------------------------------------------------
// Level configuration which contains game level setting (number of health power, number of enemy ...)
//------------------------------------------------------------------------------
public class LevelConfiguration : MonoBehaviour
{
    public GameMapLevel editorMapLevel;
    public MapLevelDifficulty editorMapDifficulty;
    public bool isTesting;
    public bool enableMapLevelConfig;
    public int testingStartupNumberOfHeroPowers;
    public int testingStartupNumberOfShields;
    public float testingLevelBoostHeroPower;
    public int testingLevelBoostHeroPoint;
    public int testingRewardOfManualSpawnNextWave;
    /// <summary>
    /// Holds one entry per difficulty. GetLevelWaves uses the first entry whose difficulty matches.
    /// </summary>
    public List<LevelDifficultyWaves> levelsWaves;            // Level configuration


    /// <summary>
    /// Each read looks up the configuration again for the current selection, so the value follows
    /// any change to GameController's selected level or difficulty.
    /// </summary>
    public int StartupNumberOfHeroPowers
    {
        get
        {
            return DataManager.GetLevelConfigurationByLevel(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty)._StartupHeropoints;
        }
    }

    public int StartupNumberOfShields
	{
		get
		{
            return DataManager.GetLevelConfigurationByLevel(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty)._StartupShields;
        }
	}

    public List<SuperheroLibrary.rowIds> SuperheroBuildList
	{
		get
		{
            return GameUtils.GetUnlockedHeros();
        }
	}

    public int RewardOfManualSpawnNextWave
    {
        get
        {
            return DataManager.GetLevelConfigurationByLevel(GameController.SelectedGameMapLevel, GameController.SelectedMapDifficulty)._RewardForManualSpawnNextWave;
        }
    }

    /// <summary>
    /// Returns a new array built from the waves of the first matching difficulty. When none
    /// matches, it logs an error and returns null, which callers must handle.
    /// </summary>
    public LevelWave[] GetLevelWaves(MapLevelDifficulty levelDifficulty)
	{
        foreach(var data in levelsWaves)
        {
            if (data.mapDifficulty.Equals(levelDifficulty))
            {
                return data.waves.ToArray();
            }
        }

        DebugManager.Error("{0} level waves does not consist {1} difficulty", name, levelDifficulty);

        return null;
	}


    public float LevelBoostHeroPower
    {
        get
        {
            // Reads GameController.Instance, so it needs that instance to exist when the property
            // is read.
            return GameController.Instance.LevelBoostHeroPower;
        }
    }

    public int LevelBoostHeroPoint
    {
        get
        {
            return GameController.Instance.LevelBoostHeroPoint;
        }
    }
}
