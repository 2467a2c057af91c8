/*
 * Stores the app's version code and name. Its Load reads them back synchronously and publishes the
 * name as GeneralConfig.APP_LOCAL_VERSION_NAME, the value the other sections compare during
 * CheckingVersion.
 */
using UnityEngine;
using System;
using LitJson;

public class GameSaveAppInfo: GSave.GameSaveBase {
    public int VERSION_CODE;
    public string VERSION_NAME = string.Empty;

    public override string GetPrefsSavedKey()
    {
        return "GAME_SAVE_APP_INFO_KEY";
    }

    public override void InitDefault()
    {
        VERSION_CODE = GeneralConfig.APP_INITIAL_VERSION_CODE;
        VERSION_NAME = GeneralConfig.APP_INITIAL_VERSION_NAME;
    }

    /// <summary>
    /// Replaces the base flow, so no version check runs and the listener is never called.
    /// </summary>
    protected override void Load(int id, Action<int> OnLoadCompleteListener)
    {
        string jsonData = GetPrefsSavedData();
        GameSaveAppInfo gameSave = JsonMapper.ToObject<GameSaveAppInfo>(jsonData);

        VERSION_CODE = gameSave.VERSION_CODE;
        VERSION_NAME = gameSave.VERSION_NAME;
        GeneralConfig.APP_LOCAL_VERSION_NAME = gameSave.VERSION_NAME;
        DebugLogLoad();

    }

    public override void Save()
    {
        string newData = JsonMapper.ToJson(this);
        SetPrefsSavedData(newData);
        DebugLogSave();
    }

    /// <summary>
    /// Stamps the latest version, so a later launch with the same latest version skips
    /// V_CurrentLatest.
    /// </summary>
    public void SaveLatestVersion()
    {
        VERSION_CODE = GeneralConfig.APP_LATEST_VERSION_CODE;
        VERSION_NAME = GeneralConfig.APP_LATEST_VERSION_NAME;
        string newData = JsonMapper.ToJson(this);
        SetPrefsSavedData(newData);
        DebugLogSave();
    }
}
