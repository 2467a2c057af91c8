/*
 * Keeps each hero's lock flag, hero level and skill level in a list, serialized to JSON with
 * LitJson and stored under a fixed prefs key through the GameSaveBase helpers. InitDefault adds
 * one entry per hero at level 1 and skill level 1, locked unless the hero's library row allows
 * unlocking at level 1. The three setters find an entry by its mapped library row id, change one
 * field and save the whole object right away. All access goes through GetHeroesDictionaryData,
 * which creates the list lazily, so a list that loads as null reads as empty.
 */
using System;
using System.Collections.Generic;
using Google2u;
using GSave;
using LitJson;
using UnityEngine;

public class GameSaveHeroesInfo : GameSaveBase
{
	/// <summary>
	/// NONE is the value that entries made by the parameterless constructor carry, and it is the
	/// only member with no case in GetSuperHeroType.
	/// </summary>
	public enum HeroType
	{
		HOT_FIRE = 0,
	  	IRON_TITAN = 1,
		FROZEN_ICE = 2,
		POISON_LADY = 3,
		SONIC_WAVE = 4,
		SHADOW_BLADE = 5,
		DRAGON_EYE = 6,
		CRAZY_DINO = 7,
		CRIMSON_RAY = 8,
		ROCKET_MACHINE = 9,
		RUBBER_MAN = 10,
		DARK_WITCH = 11,

		NONE = 12
	}



	public class HeroesDictionaryInfo
	{
        public HeroType MyType = HeroType.NONE;
		public bool IsLock = true;
		public int HeroLevel = 1;
		public int SkillLevel = 1;

		/// <summary>
		/// Lets JsonMapper.ToObject create entries before it fills their public fields from the
		/// saved JSON.
		/// </summary>
		public HeroesDictionaryInfo() {}

        public HeroesDictionaryInfo(HeroType type, bool isLock, int heroLevel, int skillLevel)
		{
        	MyType = type;
			IsLock = isLock;
			HeroLevel = heroLevel;
            SkillLevel = skillLevel;
        }

	    /// <summary>
	    /// Maps the save enum to the library row id case by case, by matching names. NONE and any
	    /// unlisted value keep the HOT_FIRE starting value, so such an entry matches lookups for
	    /// HOT_FIRE.
	    /// </summary>
	    public SuperheroLibrary.rowIds GetSuperHeroType() 
	    {
	    	var id = SuperheroLibrary.rowIds.HOT_FIRE;
	    	
	    	switch (MyType)
	    	{
	    		case HeroType.HOT_FIRE:
		    		id = SuperheroLibrary.rowIds.HOT_FIRE;
		    	break;
		    	
		    	case HeroType.IRON_TITAN:
		    		id = SuperheroLibrary.rowIds.IRON_TITAN;
		    	break;

		    	case HeroType.FROZEN_ICE:
		    		id = SuperheroLibrary.rowIds.FROZEN_ICE;
		    	break;

		    	case HeroType.POISON_LADY:
		    		id = SuperheroLibrary.rowIds.POISON_LADY;
		    	break;

		    	case HeroType.SONIC_WAVE:
		    		id = SuperheroLibrary.rowIds.SONIC_WAVE;
		    	break;

		    	case HeroType.SHADOW_BLADE:
		    		id = SuperheroLibrary.rowIds.SHADOW_BLADE;
		    	break;

		    	case HeroType.DRAGON_EYE:
		    		id = SuperheroLibrary.rowIds.DRAGON_EYE;
		    	break;

		    	case HeroType.CRAZY_DINO:
		    		id = SuperheroLibrary.rowIds.CRAZY_DINO;
		    	break;

		    	case HeroType.CRIMSON_RAY:
		    		id = SuperheroLibrary.rowIds.CRIMSON_RAY;
		    	break;

		    	case HeroType.ROCKET_MACHINE:
		    		id = SuperheroLibrary.rowIds.ROCKET_MACHINE;
		    	break;

		    	case HeroType.RUBBER_MAN:
		    		id = SuperheroLibrary.rowIds.RUBBER_MAN;
		    	break;

		    	case HeroType.DARK_WITCH:
		    		id = SuperheroLibrary.rowIds.DARK_WITCH;
		    	break;
	    	}

	    	return id;
	    }
	}


    /// <summary>
    /// Public so JsonMapper.ToJson writes it. It may be null after construction or loading until
    /// GetHeroesDictionaryData is called.
    /// </summary>
    public List<HeroesDictionaryInfo> HeroesDictionaryData;

    public GameSaveHeroesInfo() { }

	// Implementation of GameSaveBase
	// ++++++++++++++++++++++++++++++
    public override void InitDefault()
    {
        // Entries are appended and the list is not cleared first. If the list already holds
        // entries, each hero ends up listed twice, and the index lookup only ever finds the first
        // one.
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.HOT_FIRE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.HOT_FIRE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.IRON_TITAN, GetHeroDefaultLockById(SuperheroLibrary.rowIds.IRON_TITAN), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.FROZEN_ICE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.FROZEN_ICE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.POISON_LADY, GetHeroDefaultLockById(SuperheroLibrary.rowIds.POISON_LADY), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.SONIC_WAVE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.SONIC_WAVE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.SHADOW_BLADE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.SHADOW_BLADE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.DRAGON_EYE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.DRAGON_EYE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.CRAZY_DINO, GetHeroDefaultLockById(SuperheroLibrary.rowIds.CRAZY_DINO), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.CRIMSON_RAY, GetHeroDefaultLockById(SuperheroLibrary.rowIds.CRIMSON_RAY), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.ROCKET_MACHINE, GetHeroDefaultLockById(SuperheroLibrary.rowIds.ROCKET_MACHINE), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.RUBBER_MAN, GetHeroDefaultLockById(SuperheroLibrary.rowIds.RUBBER_MAN), 1, 1));
        GetHeroesDictionaryData().Add(new HeroesDictionaryInfo(HeroType.DARK_WITCH, GetHeroDefaultLockById(SuperheroLibrary.rowIds.DARK_WITCH), 1, 1));
    }
    /// <summary>
    /// Returns false (unlocked) only when the row's _UnlockLevel is 1 or less. For example, 1 gives
    /// unlocked and 3 gives locked.
    /// </summary>
    private bool GetHeroDefaultLockById(SuperheroLibrary.rowIds id) 
    {
    	var heroData = DataManager.GetSuperheroDataByID(id);
    	if (heroData._UnlockLevel <= 1)
    	{
    		return false;
    	}

    	return true;
    }


	public override void Save()
    {
        // Going through the getter makes sure the field is not null before serializing, so an
        // untouched save writes an empty list instead of null.
        HeroesDictionaryData = GetHeroesDictionaryData();
        
        var json = JsonMapper.ToJson(this);

        SetPrefsSavedData(json);
        DebugLogSave();
    }


	public override string GetPrefsSavedKey()
	{
		return "GAME_SAVE_HEROES_INFO_KEY_3";
	}


	protected override void LoadLatestLocalVersion()
    {
        string savedData = GetPrefsSavedData();
        // Deserializes into a temporary instance and copies only its list across, so this object,
        // and any references to it, stays the same one.
        GameSaveHeroesInfo instance = JsonMapper.ToObject<GameSaveHeroesInfo>(savedData);
        
        HeroesDictionaryData = instance.HeroesDictionaryData;

        DebugLogLoad();
    }


	public List<HeroesDictionaryInfo> GetHeroesDictionaryData()
	{
		if (HeroesDictionaryData == null)
		{
			HeroesDictionaryData = new List<HeroesDictionaryInfo>();
		}

		return HeroesDictionaryData;
	}


	public void SetHeroIsLock(SuperheroLibrary.rowIds id, bool isLock)
	{
		// An index of -1 means no entry has this id. Each setter then does nothing and does not
		// save.
		int index = GetHeroesDictInfoIndexById(id);
		if (index >= 0)
		{
			GetHeroesDictionaryData()[index].IsLock = isLock;

			// Every setter saves at once, so each single change rewrites the whole serialized
			// list.
			Save();
		}
	}


	public void SetHeroLevel(SuperheroLibrary.rowIds id, int level)
	{
		int index = GetHeroesDictInfoIndexById(id);
		if (index >= 0)
		{
			GetHeroesDictionaryData()[index].HeroLevel = level;

			Save();
		}
	}


	public void SetHeroSkillLevel(SuperheroLibrary.rowIds id, int level)
	{
		int index = GetHeroesDictInfoIndexById(id);
		if (index >= 0)
		{
			GetHeroesDictionaryData()[index].SkillLevel = level;

			Save();
		}
	}



	/// <summary>
	/// Searches in a linear scan and returns the first position whose mapped row id equals id, or
	/// -1. ToArray copies only the references, and the index it returns is used on the live list.
	/// </summary>
	private int GetHeroesDictInfoIndexById(SuperheroLibrary.rowIds id)
	{
		int index = -1;

		HeroesDictionaryInfo[] heroesDataArray = GetHeroesDictionaryData().ToArray();
        for (int i = 0; i < heroesDataArray.Length; i++)
        {
        	if (heroesDataArray[i].GetSuperHeroType().Equals(id))
        	{
        		index = i;
        		break;
        	}
        }


        return index;
	}

}
