/*
 * Tracks per-event counters and the achievements waiting on them, reports progress to the native
 * game services, and keeps a JSON save of which achievements have been earned. GameSaveAchievement
 * holds one GameAchievement per GameAnalyticTrackType name. TrackAchievement calls Step, which
 * updates stepCount and, when services are available and the user is signed in, reports a
 * percentage for each pending AchievementData. Step then removes the achievements that are now
 * met. Each removal calls OnAchievementAchieved, which flips that achievement's flag in
 * AchievedAchievementList once and raises OnAchievedEventDelegate. The handler is attached to each
 * GameAchievement only in LoadLatestLocalVersion, so events fire only after a load.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using VoxelBusters.Utility;
using VoxelBusters.NativePlugins;
using LitJson;

[System.Serializable]
public class GameAchievement
{
    public GameAnalyticTrackType trackType;
    /// <summary>
    /// Current counter; Step adds to it or replaces it depending on isIncrementType, and each
    /// AchievementData's m_steps is compared against it.
    /// </summary>
    public int stepCount;
    public bool isIncrementType;
    /// <summary>
    /// Holds pending achievements only; RecheckAchievements removes met ones and Reset does not
    /// restore them.
    /// </summary>
    public List<AchievementData> achievementList;
    /// <summary>
    /// Not set by the constructor; while it is null, met achievements are still removed but nothing
    /// is notified.
    /// </summary>
    private Action<AchievementData> onAchievementAchievedEventDelegate;

    public GameAchievement()
    {
        achievementList = new List<AchievementData>();
    }

    public void SetGameAchievement(GameAnalyticTrackType trackType, int stepCount, bool isIncrementType)
    {
        this.trackType = trackType;
        this.stepCount = stepCount;
        this.isIncrementType = isIncrementType;
    }

    public void SetGameAchievementAchievedEvent(Action<AchievementData> onAchievementAchievedEventDelegate)
    {
        this.onAchievementAchievedEventDelegate = onAchievementAchievedEventDelegate;
    }

    /// <summary>
    /// Refuses an achievement already met at the current stepCount and returns false, so the list
    /// only holds pending ones. With stepCount 0 and a positive m_steps the check is 0 / m_steps =
    /// 0, so the achievement is inserted.
    /// </summary>
    public bool InsertAchievement(AchievementData achievementData)
    {
        if (!achievementData.CheckIsAchieve(stepCount))
        {
            achievementList.Add(achievementData);
            return true;
        }
        return false;
    }

    public GameAnalyticTrackType GetTrackType()
    {
        return trackType;
    }

    public int GetTrackCount()
    {
        return stepCount;
    }

    public List<AchievementData> GetAchievements()
    {
        return achievementList;
    }

    /// <summary>
    /// Only the counter is cleared; achievements already removed stay removed.
    /// </summary>
    public void Reset()
    {
        stepCount = 0;
    }

    /// <summary>
    /// Local progress is updated before reporting, so the game service sees the new count, and
    /// met achievements are removed only after they are reported.
    /// </summary>
    public void Step(int step = 1)
    {
        HandleInternalAchievement(step);
        HandleGoogleAchievement(step);
        RecheckAchievements();
    }

    /// <summary>
    /// Walks backwards so RemoveAt(i) does not shift entries not yet visited. It can also be called
    /// on its own, for example after SetAchievementStep has changed stepCount directly.
    /// </summary>
    public void RecheckAchievements()
    {
        for (int i = achievementList.Count - 1; i >= 0; --i)
        {
            AchievementData achievementData = achievementList[i];
            if (achievementData.CheckIsAchieve(stepCount))
            {
                if (onAchievementAchievedEventDelegate != null)
                    onAchievementAchievedEventDelegate(achievementData);
                achievementList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Increment types add: a stepCount of 4 with step 3 becomes 7. Other types take step as the
    /// new value, so step 3 makes the counter 3 whatever it was before.
    /// </summary>
    private void HandleInternalAchievement(int step)
    {
        // internalhandle
        if (isIncrementType)
        {
            Debug.LogWarning("Achievement " + trackType.ToString() + ": " + step + " + " + stepCount + " = " + (step + stepCount));
            stepCount += step;
        }
        else
        {
            Debug.LogWarning("Achievement " + trackType.ToString() + ": " + step);
            stepCount = step;
        }
    }

    /// <summary>
    /// Does nothing when game services are unavailable or the local user is not authenticated, so
    /// progress then stays local and nothing is kept for a later report.
    /// </summary>
    private void HandleGoogleAchievement(int step)
    {
        //googlehandle
        if (NPBinding.GameServices.IsAvailable() && NPBinding.GameServices.LocalUser.IsAuthenticated)
        {
            for (int i = 0; i < achievementList.Count; ++i)
            {
                // Declared in the loop so each report's callback logs its own achievement.
                AchievementData achievement = achievementList[i];

                // The step total comes from the game service for each achievement, not from
                // m_steps.
                int steps = NPBinding.GameServices.GetNoOfStepsForCompletingAchievement(achievement.achievementType);
                // A stepCount of 3 against 10 steps reports 30.0; a count past the total reports
                // over 100, so 15 of 10 gives 150.0.
                double _progressPercentage = ((double)stepCount / (double)steps) * 100.0;
                // The report is asynchronous and its callback only logs; the local counter has
                // already changed whatever the result.
                NPBinding.GameServices.ReportProgressWithGlobalID(achievement.achievementType, _progressPercentage, (bool _success, string _error) => {
                    if (_success)
                    {
                        DebugManager.Log(string.Format("Request to report progress of achievement with GID= {0} finished successfully.", achievement.achievementType));
                        DebugManager.Log(string.Format("Percentage completed= {0}.", _progressPercentage.ToString()));
                    }
                    else
                    {
                        DebugManager.Log(string.Format("Request to report progress of achievement with GID= {0} failed.", achievement.achievementType));
                        DebugManager.Log(string.Format("Error= {0}.", _error.ToString()));
                    }

                });
            }
        }
    }
}

[System.Serializable]
public class AchievementData
{

    /// <summary>
    /// Holds the global id, which OnAchievementAchieved uses as the key into
    /// AchievedAchievementList.
    /// </summary>
    public string achievementType;
    public int m_steps;
    public string m_googleAchievementKey;
    public bool m_isRepeatable;

    public AchievementData()
    {
        // A step count of 1 means any positive counter meets the achievement.
        m_steps = 1;
        m_isRepeatable = false;
    }

    public void SetAchievementData(string achievementType, int stepsForCheckPoint, string googleAchievementKey, bool isRepeatable)
    {
        this.achievementType = achievementType;
        m_steps = stepsForCheckPoint;
        m_googleAchievementKey = googleAchievementKey;
        m_isRepeatable = isRepeatable;
    }

    public string GetAchievementType()
    {
        return achievementType;
    }


    /// <summary>
    /// Integer division makes this true exactly when steps &gt;= m_steps for a positive m_steps: 9
    /// / 10 = 0 gives false and 10 / 10 = 1 gives true. Negative steps give false, and an m_steps
    /// of 0 throws DivideByZeroException.
    /// </summary>
    public bool CheckIsAchieve(int steps)
    {
        int achieveCount = steps / m_steps;
        return achieveCount > 0;
    }

    public override string ToString()
    {
        return string.Format("[AchievementData: {0}]", achievementType);
    }
}

public class GameSaveAchievement : GSave.GameSaveBase
{

    /// <summary>
    /// Backing field for the OnAchievedEventDelegate event. Subscribers stay on this instance
    /// across loads, because LoadLatestLocalVersion swaps only the dictionaries.
    /// </summary>
    private Action<AchievementData> onAchievedEventDelegate;
    public event Action<AchievementData> OnAchievedEventDelegate
    {
        add
        {
            this.onAchievedEventDelegate += value;
        }
        remove
        {
            this.onAchievedEventDelegate -= value;
        }
    }
    /// <summary>
    /// Keyed by the track type's ToString name, which every lookup below rebuilds from the enum.
    /// </summary>
    public Dictionary<string, GameAchievement> GameAchievementList { get; set; }
    /// <summary>
    /// Keyed by achievement global id; each value stays false until that achievement is met for the
    /// first time.
    /// </summary>
    public Dictionary<string, bool> AchievedAchievementList { get; set; }
    /// <summary>
    /// This method and the next two ignore a track type with no entry; otherwise they save the
    /// whole object after the change.
    /// </summary>
    public void ResetAchievement(GameAnalyticTrackType trackType)
    {
        if (GameAchievementList.ContainsKey(trackType.ToString()))
        {
            GameAchievementList[trackType.ToString()].Reset();
            Save();
        }
    }

    /// <summary>
    /// Sets the counter without reporting to game services or rechecking achievements;
    /// RefreshAndCheckAllAchievements can apply the check afterwards.
    /// </summary>
    public void SetAchievementStep(GameAnalyticTrackType trackType, int stepCount)
    {
        if (GameAchievementList.ContainsKey(trackType.ToString()))
        {
            GameAchievementList[trackType.ToString()].stepCount = stepCount;
            Save();
        }
    }

    public void TrackAchievement(GameAnalyticTrackType trackType, int step = 1)
    {
        if (GameAchievementList.ContainsKey(trackType.ToString()))
        {
            GameAchievementList[trackType.ToString()].Step(step);
            Save();
        }
    }

    /// <summary>
    /// Does not save, so removals and flag changes made here persist only with a later Save.
    /// </summary>
    public void RefreshAndCheckAllAchievements()
    {
        foreach (KeyValuePair<string, GameAchievement> gameAchievement in GameAchievementList)
        {
            gameAchievement.Value.RecheckAchievements();
        }
    }

    /// <summary>
    /// Builds the entry from the game-services metadata: steps from NoOfSteps, the key from the
    /// current platform's id, and never repeatable.
    /// </summary>
    public AchievementData GetAchievementDataById(string globalID)
    {
        AchievementData achievementData = new AchievementData();
        AchievementMetadata metaData = (AchievementMetadata)NPSettings.GameServicesSettings.AchievementMetadataCollection.FindObjectWithGlobalID(globalID);
        achievementData.SetAchievementData(globalID, metaData.NoOfSteps, metaData.PlatformIDs.GetCurrentPlatformID(), false);
        return achievementData;
    }
    /// <summary>
    /// Returns 0 for an untracked type, the same as for a tracked type that has not counted
    /// anything yet.
    /// </summary>
    public int GetGameAchievementTrackCountByType(GameAnalyticTrackType trackType)
    {
        if (GameAchievementList.ContainsKey(trackType.ToString()))
        {
            return GameAchievementList[trackType.ToString()].GetTrackCount();
        }
        return 0;
    }

    public void DebugAchievedAchievementList()
    {
        foreach (KeyValuePair<string, bool> achieved in AchievedAchievementList)
        {
            Debug.LogWarning(achieved.Key + " > " + achieved.Value);
        }
    }

    /// <summary>
    /// Acts only when the id is present and still false, so each achievement raises the event at
    /// most once even if met again. Ids absent from the dictionary are ignored.
    /// </summary>
    private void OnAchievementAchieved(AchievementData achievement)
    {
        if (AchievedAchievementList.ContainsKey(achievement.GetAchievementType().ToString()) && AchievedAchievementList[achievement.GetAchievementType().ToString()] == false)
        {
            AchievedAchievementList[achievement.GetAchievementType().ToString()] = true;
            if (onAchievedEventDelegate != null)
                onAchievedEventDelegate(achievement);
        }
    }

    public override void InitDefault()
    {
        InitAchievement();
    }


    public Achievement[] loadedAchievements; // list of achievements

    /// <summary>
    /// Converts the service's completed percentage back into a step count by scaling it with the
    /// metadata steps and rounding up. Returns 0 when loadedAchievements is null, holds no matching
    /// id, or the id has no metadata.
    /// </summary>
    private int GetAchievementPoint(string globalID)
    {
        if (loadedAchievements != null)
            for (int i = 0; i < loadedAchievements.Length; ++i)
            {
                if (loadedAchievements[i].GlobalIdentifier.Equals(globalID))
                {
                    return (int)Math.Ceiling((loadedAchievements[i].PercentageCompleted / 100) * GetAchievementStep(globalID));
                }
            }
        return 0;
    }

    /// <summary>
    /// Linear search of the metadata by GlobalID; returns 0 when none matches.
    /// </summary>
    private int GetAchievementStep(string globalID)
    {
        for (int i = 0; i < VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.AchievementMetadataCollection.Length; ++i)
        {
            if (VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.AchievementMetadataCollection[i].GlobalID.Equals(globalID))
            {
                return VoxelBusters.NativePlugins.NPSettings.GameServicesSettings.AchievementMetadataCollection[i].NoOfSteps;
            }
        }
        return 0;
    }

    /// <summary>
    /// Replaces both dictionaries, so any counters and earned flags held before are dropped.
    /// </summary>
    private void InitAchievement()
    {
        GameAchievementList = new Dictionary<string, GameAchievement>();
        AchievedAchievementList = new Dictionary<string, bool>();

        GameAchievement gameAchievement = null;

        // Every enum value gets an entry starting at 0. A value with no case below keeps the
        // constructor defaults, which are not incremental.
        foreach (GameAnalyticTrackType type in Enum.GetValues(typeof(GameAnalyticTrackType)))
        {
            gameAchievement = new GameAchievement();

            switch (type)
            {
                case GameAnalyticTrackType.GameLevelPlayed:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.GameLevelCompleted:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    // The result of InsertAchievement is ignored; at a count of 0 the entries go
                    // in as long as their step counts are positive.
                    gameAchievement.InsertAchievement(GetAchievementDataById("BEGINNER_COMMANDER"));
                    gameAchievement.InsertAchievement(GetAchievementDataById("INTERMEDIATE_COMMANDER"));
                    gameAchievement.InsertAchievement(GetAchievementDataById("HARDCODE_COMMANDER"));
                    break;
                case GameAnalyticTrackType.GameLevelFailed:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.GameLevelOneStarCompleted:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.GameLevelTwoStarCompleted:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.GameLevelThreeStarCompleted:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("PERFECT"));
                    break;
                case GameAnalyticTrackType.EnemyDefeated:
                   
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("BEGINNER_DEFENDER"));
                    gameAchievement.InsertAchievement(GetAchievementDataById("HARDCORE_DEFENDER"));
                    break;
                case GameAnalyticTrackType.EnemyDiscovered:
                    gameAchievement.SetGameAchievement(type, 0, true);

                    gameAchievement.InsertAchievement(GetAchievementDataById("GET_THE_VILLAIN_BIBLE"));
                    break;
                case GameAnalyticTrackType.SuperheroRecruited:
                    gameAchievement.SetGameAchievement(type, 0, true);

                    gameAchievement.InsertAchievement(GetAchievementDataById("FIRST_RECRUIT"));
                    gameAchievement.InsertAchievement(GetAchievementDataById("SUPER_TEAM"));
                    break;
                case GameAnalyticTrackType.SuperheroCoinRecruited:
                    gameAchievement.SetGameAchievement(type, 0, true);

                    break;
                case GameAnalyticTrackType.SuperheroGemRecruited:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("FIRST_PREMIUM_RECRUIT"));
                    break;
                case GameAnalyticTrackType.MeleeSuperheroSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.RangerSuperheroSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.MeleeSuperheroLevelSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.RangerSuperheroLevelSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    break;
                case GameAnalyticTrackType.NoMeleeSuperheroLevelSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("I_DONT_NEED_BLOCKER"));
                    break;
                case GameAnalyticTrackType.NoRangeSuperheroLevelSummoned:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("I_DONT_NEED_RANGER"));
                    break;
                case GameAnalyticTrackType.BoosterItemPurchased:
                    gameAchievement.SetGameAchievement(type, 0, true);
                    gameAchievement.InsertAchievement(GetAchievementDataById("BOOSTER_SHOPPER"));
                    break;
                case GameAnalyticTrackType.InAppPurchaseNumberOfSpent:
                    gameAchievement.SetGameAchievement(type, 0, true);

                    gameAchievement.InsertAchievement(GetAchievementDataById("THANKS_FOR_SUPPORT"));
                    gameAchievement.InsertAchievement(GetAchievementDataById("I_LIKE_SHOPPING"));
                    break;
                case GameAnalyticTrackType.CoinsCollected:
                    // Collected amounts are set rather than added, so Step receives the current
                    // total: CoinsCollected with step 1200 makes the counter 1200.
                    gameAchievement.SetGameAchievement(type, 0, false);

                    gameAchievement.InsertAchievement(GetAchievementDataById("I_AM_RICH"));
                    break;
                case GameAnalyticTrackType.GemsCollected:
                    gameAchievement.SetGameAchievement(type, 0, false);
                    break;
                case GameAnalyticTrackType.HeroPointCollected:
                    gameAchievement.SetGameAchievement(type, 0, false);
                    break;
                case GameAnalyticTrackType.HeroPointLevelCollected:
                    gameAchievement.SetGameAchievement(type, 0, false);

                    break;
            }

            GameAchievementList.Add(type.ToString(), gameAchievement);
        }
        // Every metadata id starts unearned; Dictionary.Add throws if the collection repeats an
        // id.
        foreach (AchievementMetadata achievement in NPSettings.GameServicesSettings.AchievementMetadataCollection)
        {
            AchievedAchievementList.Add(achievement.GlobalID, false);
        }
    }

    /// <summary>
    /// Parses the stored JSON into a separate instance and adopts its dictionaries.
    /// </summary>
    protected override void LoadLatestLocalVersion()
    {
        string jsonData = GetPrefsSavedData();
        GameSaveAchievement gameSaveAchievement = JsonMapper.ToObject<GameSaveAchievement>(jsonData);

        foreach (KeyValuePair<string, GameAchievement> gameAchievement in gameSaveAchievement.GameAchievementList)
        {
            // Loaded entries are new objects with no handler, so the handler is attached here
            // before they replace the current lists. Without it, met achievements would be removed
            // with no flag set and no event raised.
            gameAchievement.Value.SetGameAchievementAchievedEvent(OnAchievementAchieved);
        }

        GameAchievementList = gameSaveAchievement.GameAchievementList;
        AchievedAchievementList = gameSaveAchievement.AchievedAchievementList;
        DebugLogLoad();
    }

    /// <summary>
    /// Serializes this whole instance, so both dictionaries are written together under one key.
    /// </summary>
    public override void Save()
    {
        string newData = JsonMapper.ToJson(this);
        SetPrefsSavedData(newData);
        DebugLogSave();
    }

    public override string GetPrefsSavedKey()
    {
        return "GAME_SAVE_ACHIEVEMENT_KEY_1";
    }


}
