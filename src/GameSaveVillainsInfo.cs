/*
 * Keeps one boolean flag per villain, keyed by the name of the villain's library row id and saved
 * as JSON under a fixed prefs key. InitDefault sets every villain row id to true. SetIsNewVillain
 * inserts or overwrites a flag and saves immediately. GetIsNewVillainById reads a flag and treats
 * a missing key as false.
 */
using System;
using System.Collections.Generic;
using Google2u;
using GSave;
using LitJson;
using UnityEngine;



public class GameSaveVillainsInfo : GameSaveBase
{
    /// <summary>
    /// Keys come from the enum member's ToString, so renaming a member separates it from its saved
    /// flag.
    /// </summary>
    public Dictionary<string, bool> VillainsDictionaryData;

    public GameSaveVillainsInfo() { }

	// Implementation of GameSaveBase
	// ++++++++++++++++++++++++++++++
    public override void InitDefault()
    {
        // All villains are unlock at the first time
    	var villainIds = System.Enum.GetValues(typeof(VillainLibrary.rowIds));
    	foreach(var value in villainIds)
    	{
        	// Dictionary.Add throws on a duplicate key, so running this on a dictionary that
        	// already holds these names throws an exception.
        	GetVillainsDictionaryData().Add(value.ToString(), true);
    	}
    }


	public override void Save()
    {
        VillainsDictionaryData = GetVillainsDictionaryData();
        
        var json = JsonMapper.ToJson(this);

        SetPrefsSavedData(json);
        DebugLogSave();
    }


	public override string GetPrefsSavedKey()
	{
		return "GAME_SAVE_VILLAINS_INFO_KEY_3";
	}


	protected override void LoadLatestLocalVersion()
    {
        string savedData = GetPrefsSavedData();
        GameSaveVillainsInfo instance = JsonMapper.ToObject<GameSaveVillainsInfo>(savedData);
        
        VillainsDictionaryData = instance.VillainsDictionaryData;

        DebugLogLoad();
    }


	public Dictionary<string, bool> GetVillainsDictionaryData()
	{
		if (VillainsDictionaryData == null)
		{
			VillainsDictionaryData = new Dictionary<string, bool>();
		}

		return VillainsDictionaryData;
	}


	public void SetIsNewVillain(VillainLibrary.rowIds id, bool isNew)
	{
		// Updates the key if it is present and adds it otherwise, which avoids Add throwing for a
		// key that already exists.
		if (GetVillainsDictionaryData().ContainsKey(id.ToString()))
		{
			GetVillainsDictionaryData()[id.ToString()] = isNew;
		}
		else 
		{
			GetVillainsDictionaryData().Add(id.ToString(), isNew);
		}

		Save();
	}


	public bool GetIsNewVillainById(VillainLibrary.rowIds id)
	{
		if (GetVillainsDictionaryData().ContainsKey(id.ToString()))
		{
			return GetVillainsDictionaryData()[id.ToString()];
		}

		// A villain with no saved entry reads as false.
		return false;
	}

}
