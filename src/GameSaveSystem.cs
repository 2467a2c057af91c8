/*
 * Owns one instance of each save section and loads them all through LoadAndCreate. It counts
 * completions until every section has reported, then records the latest app version.
 */
using UnityEngine;
using LitJson;

public class GameSaveSystem
{

    public GameSaveBankInfo BankInfo = new GameSaveBankInfo();
    public GameSaveAppInfo AppInfo = new GameSaveAppInfo();
    public GameSaveBoosterInventory BoosterInventoryInfo = new GameSaveBoosterInventory();
    public GameSaveHeroesInfo HeroesInfo = new GameSaveHeroesInfo();
    public GameSaveVillainsInfo VillainsInfo = new GameSaveVillainsInfo();
    public GameSaveLevelInfo LevelInfo = new GameSaveLevelInfo();
    public GameSaveGameSettings GameSettings = new GameSaveGameSettings();
    public GameSaveAchievement Achievement = new GameSaveAchievement();

    private static GameSaveSystem m_instance;

    private int mLoadingQueue = 0;
    private int mLoadingQueueCounter = 0;
    public GameSaveSystem()
    {
    }

    public static GameSaveSystem Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameSaveSystem();
            }

            return m_instance;
        }
    }


    public void Init()
    {
        // The target is the sum of ids 0 to 7, which is 28. Each section reports once, so the sum
        // reaches 28 only after sections 1 through 7 have all completed.
        mLoadingQueue = 0 + 1 + 2 + 3 + 4 + 5 + 6 + 7; // total one time load
        mLoadingQueueCounter = 0;
        // AppInfo goes first because its synchronous Load sets the local version name the other
        // sections compare. It never reports, but its id of 0 adds nothing to the sum.
        AppInfo.LoadAndCreate(0, OnLoadCompletedListener);
        BankInfo.LoadAndCreate(1, OnLoadCompletedListener);
        BoosterInventoryInfo.LoadAndCreate(2, OnLoadCompletedListener);
        HeroesInfo.LoadAndCreate(3, OnLoadCompletedListener);
        VillainsInfo.LoadAndCreate(4, OnLoadCompletedListener);
        LevelInfo.LoadAndCreate(5, OnLoadCompletedListener);
        GameSettings.LoadAndCreate(6, OnLoadCompletedListener);
        Achievement.LoadAndCreate(7, OnLoadCompletedListener);
    }

    private void OnLoadCompletedListener(int id)
    {
        mLoadingQueueCounter += id;
        if (mLoadingQueueCounter >= mLoadingQueue)
        {
            Debug.Log("OnLoadCompletedListener");
            // Writing the latest version here makes the next launch's version checks compare
            // against it.
            AppInfo.SaveLatestVersion();
        }

    }
    // i want to packed all load before execute oncomplete callback
}
