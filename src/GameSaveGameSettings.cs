/*
 * Persists the audio switches and the first-launch and rate-us state; each setter saves at once.
 */
using UnityEngine;
using System;
using LitJson;

public class GameSaveGameSettings : GSave.GameSaveBase
{

    public bool MUSIC_EFFECT_ON;
    public bool SOUND_EFFECT_ON;
    public bool FIRST_TIME_LAUNCH;
    public bool IS_RATED_US;
    public DateTime RATE_US_TIME;
    public override void InitDefault()
    {
        FIRST_TIME_LAUNCH = true;
        MUSIC_EFFECT_ON = true;
        SOUND_EFFECT_ON = true;
        IS_RATED_US = false;
        // A fixed past time, so IsRateUsTimeOverADay stays true until a later time is stored.
        RATE_US_TIME = new DateTime(2015, 1, 1);
    }
    protected override void LoadLatestLocalVersion()
    {
        string jsonData = GetPrefsSavedData();
        GameSaveGameSettings gameSave = JsonMapper.ToObject<GameSaveGameSettings>(jsonData);

        MUSIC_EFFECT_ON = gameSave.MUSIC_EFFECT_ON;

        SOUND_EFFECT_ON = gameSave.SOUND_EFFECT_ON;

        FIRST_TIME_LAUNCH = gameSave.FIRST_TIME_LAUNCH;

        IS_RATED_US = gameSave.IS_RATED_US;

        RATE_US_TIME = gameSave.RATE_US_TIME;

        DebugLogLoad();
    }

    public override void Save()
    {
        string newData = JsonMapper.ToJson(this);

        SetPrefsSavedData(newData);
        DebugLogSave();
    }

    public override string GetPrefsSavedKey()
    {
        return "GAME_SAVE_GAME_SETTINGS_KEY";
    }

    public void SetFirstTimeLaunch(bool v)
    {
        FIRST_TIME_LAUNCH = v;
        Save();

    }

    public void SetRatedUs(bool isRated)
    {
        IS_RATED_US = isRated;
        Save();
    }

    public void SetRateUsTime(DateTime newTime)
    {
        RATE_US_TIME = newTime;
        Save();
    }

    /// <summary>
    /// Reads the singleton's settings rather than this instance. Subtracting now gives negative
    /// hours once the stored time has passed, so a time two hours ago gives -2 and true. It adds no
    /// one-day offset itself.
    /// </summary>
    public bool IsRateUsTimeOverADay()
    {
        return (GameSaveSystem.Instance.GameSettings.RATE_US_TIME - System.DateTime.Now).TotalHours < 0;
    }
}
