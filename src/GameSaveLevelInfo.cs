/*
 * Stores progress for each map level: a lock flag and the star reached on easy, normal and hard.
 * The data is serialized to JSON with LitJson under a fixed prefs key. InitDefault resets the list
 * to fifteen levels with no stars, where only the first two start unlocked.
 * SetLevelStarByLevelNumber records a star for one level and difficulty and then saves. Access to
 * the list goes through GetMapLevelInfoList, which creates it lazily, so a null list read from
 * storage becomes an empty one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GSave;
using LitJson;


public class GameSaveLevelInfo : GameSaveBase
{
	/// <summary>
	/// Pairs one difficulty with the star reached on it. StarLevel starts at NONE until a result is
	/// recorded.
	/// </summary>
	public class LevelDifficultyInfo
	{
        public MapLevelDifficulty MapLevel;
        public MapLevelStarAchievement StarLevel = MapLevelStarAchievement.NONE;

        /// <summary>
        /// Lets JsonMapper.ToObject build the object before it fills its fields.
        /// </summary>
        public LevelDifficultyInfo() {}

        public LevelDifficultyInfo( MapLevelDifficulty mapLevel , MapLevelStarAchievement starLevel )
        {
            this.MapLevel = mapLevel;
            this.StarLevel = starLevel;
        }

	}

	public class MapLevelInfo
	{
		/// <summary>
		/// These stay null when the parameterless constructor is used. Only the five-argument
		/// constructor or deserialization fills them, and GetStarByDifficulty and
		/// SetLevelStarByLevelNumber both read through them.
		/// </summary>
		public LevelDifficultyInfo LevelEasy;
		public LevelDifficultyInfo LevelNormal;
		public LevelDifficultyInfo LevelHard;

		public bool IsLocked;

	    public GameMapLevel LevelNumber = GameMapLevel.LEVEL_1;

	    public MapLevelInfo() { }

	    public MapLevelInfo(GameMapLevel levelNum, MapLevelStarAchievement easy, MapLevelStarAchievement normal, MapLevelStarAchievement hard, bool locked)
	    {
        	this.IsLocked = locked;

	        this.LevelNumber = levelNum;

	        LevelEasy = new LevelDifficultyInfo(MapLevelDifficulty.EASY, easy);
	        LevelNormal = new LevelDifficultyInfo(MapLevelDifficulty.NORMAL, normal);
	        LevelHard = new LevelDifficultyInfo(MapLevelDifficulty.HARD, hard);
	    }

	    /// <summary>
	    /// Reads the star slot that matches the difficulty. For example, HARD returns
	    /// LevelHard.StarLevel, and any value other than the three listed returns NONE.
	    /// </summary>
	    public MapLevelStarAchievement GetStarByDifficulty(MapLevelDifficulty difficulty)
	    {
	    	MapLevelStarAchievement starLevel = MapLevelStarAchievement.NONE;
	    	switch(difficulty)
	    	{
	    		case MapLevelDifficulty.EASY:
	    		starLevel = LevelEasy.StarLevel;
	    		break;

	    		case MapLevelDifficulty.NORMAL:
	    		starLevel = LevelNormal.StarLevel;
	    		break;

	    		case MapLevelDifficulty.HARD:
	    		starLevel = LevelHard.StarLevel;
	    		break;
	    	}

	    	return starLevel;
	    }
	}


	public List<MapLevelInfo> MapLevelInfoList;

	public GameSaveLevelInfo() { }

	// Implementation of GameSaveBase
	// ++++++++++++++++++++++++++++++
	public override void InitDefault()
    {
        // Clearing first makes a second call replace the levels instead of adding a second set.
        GetMapLevelInfoList().Clear();

        // The last argument is the locked flag. Levels 1 and 2 pass false and start playable,
        // while levels 3 to 15 pass true.
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_1, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, false));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_2, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, false));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_3, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_4, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_5, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_6, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_7, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_8, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_9, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_10, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_11, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_12, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_13, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_14, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
        GetMapLevelInfoList().Add(new MapLevelInfo(GameMapLevel.LEVEL_15, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, MapLevelStarAchievement.NONE, true));
     
    }


    protected override void LoadLatestLocalVersion()
    {
        string savedData = GetPrefsSavedData();
        GameSaveLevelInfo instance = JsonMapper.ToObject<GameSaveLevelInfo>(savedData);
        
        // Uses the loaded instance's getter, so a save that held no list yields an empty list
        // here, not null.
        MapLevelInfoList = instance.GetMapLevelInfoList();

        DebugLogLoad();
    }


	public override void Save()
    {
        // The list is written as it stands. If it was never created it is saved as null, and the
        // load path turns that into an empty list.
        var json = JsonMapper.ToJson(this);

        SetPrefsSavedData(json);
        DebugLogSave();
    }


	public override string GetPrefsSavedKey()
	{
		return "GAME_SAVE_LEVEL_INFO_KEY_3";
	}


	public List<MapLevelInfo> GetMapLevelInfoList()
	{
		if (MapLevelInfoList == null)
		{
			MapLevelInfoList = new List<MapLevelInfo>();
		}

		return MapLevelInfoList;
	}


	/// <summary>
	/// Updates every entry whose LevelNumber matches, not only the first. When nothing matches,
	/// nothing changes, but Save still runs.
	/// </summary>
	public void SetLevelStarByLevelNumber(GameMapLevel levelNumber, MapLevelDifficulty difficulty, MapLevelStarAchievement star)
	{
		// The array holds the same entry references as the list, so setting StarLevel here changes
		// the stored data.
		MapLevelInfo[] levelArray = GetMapLevelInfoList().ToArray();
        for (int i = 0; i < levelArray.Length; i++)
        {
            if (levelArray[i].LevelNumber.Equals(levelNumber))
            {
            	switch(difficulty)
            	{
            		case MapLevelDifficulty.EASY:
            		// The default case shares the EASY branch, so any difficulty other than NORMAL
            		// or HARD writes to the easy slot.
            		default:
            		levelArray[i].LevelEasy.StarLevel = star;
            		break;

            		case MapLevelDifficulty.NORMAL:
            		levelArray[i].LevelNormal.StarLevel = star;
            		break;

            		case MapLevelDifficulty.HARD:
            		levelArray[i].LevelHard.StarLevel = star;
            		break;

            	}
            }
        }


        // Save
        Save();
	}

}
