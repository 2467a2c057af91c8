/*
 * Keeps a saved count for each of three booster items. Counts change through AddBoosterType, which
 * refuses to go below zero and saves on success.
 */
using UnityEngine;
using LitJson;

public class GameSaveBoosterInventory : GSave.GameSaveBase
{
    public class BoosterItemInfo
    {
        public GameItemBooster ItemType;
        public int Number;
        public bool IsLock;

        /// <summary>
        /// Lets JsonMapper.ToObject create instances when it reads the save.
        /// </summary>
        public BoosterItemInfo()
        {

        }

        public BoosterItemInfo(GameItemBooster type, int num)
        {
            ItemType = type;
            Number = num;
        }
    }

    public BoosterItemInfo BOMB;
    public BoosterItemInfo POWER_SERUM;
    public BoosterItemInfo GEM;



    /// <summary>
    /// All counts start at 0 and IsLock stays false.
    /// </summary>
    public override void InitDefault()
    {
        BOMB = new BoosterItemInfo(GameItemBooster.BOMB, 0);
        POWER_SERUM = new BoosterItemInfo(GameItemBooster.POWER_SERUM, 0);
        GEM = new BoosterItemInfo(GameItemBooster.GEM, 0);
    }

    protected override void LoadLatestLocalVersion()
    {
        string jsonData = GetPrefsSavedData();
        // Replaces the three items with the freshly parsed objects rather than copying their
        // counts.
        GameSaveBoosterInventory gameSave = JsonMapper.ToObject<GameSaveBoosterInventory>(jsonData);

        BOMB = gameSave.BOMB;
        POWER_SERUM = gameSave.POWER_SERUM;
        GEM = gameSave.GEM;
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
        return "GAME_SAVE_BOOSTER_INVENTORY_KEY_3";
    }

    /// <summary>
    /// number is signed: a positive value adds and a negative one consumes. The change is kept and
    /// saved only when the result is at least 0. With BOMB at 2, -3 gives -1, returns false and
    /// leaves 2, while -2 gives 0, saves and returns true. A type with no case returns false
    /// without saving.
    /// </summary>
    public bool AddBoosterType(GameItemBooster type, int number)
    {
        int newNumber = 0;
        bool isPassRequire = false;
        switch (type)
        {
            case GameItemBooster.BOMB:
                newNumber = BOMB.Number + number;
                if (newNumber >= 0)
                {
                    BOMB.Number = newNumber;
                    isPassRequire = true;
                }
                break;
            case GameItemBooster.GEM:
                newNumber = GEM.Number + number;
                if (newNumber >= 0)
                {
                    GEM.Number = newNumber;
                    isPassRequire = true;
                }
                break;
            case GameItemBooster.POWER_SERUM:
                newNumber = POWER_SERUM.Number + number;
                if (newNumber >= 0)
                {
                    POWER_SERUM.Number = newNumber;
                    isPassRequire = true;
                }
                break;
        }
        if (isPassRequire)
            Save();
        return isPassRequire;
    }

    /// <summary>
    /// True only for a count above 0; a type with no case reads 0 and gives false.
    /// </summary>
    public bool IsConsumable(GameItemBooster type)
    {
        int number = 0;
        switch (type)
        {
            case GameItemBooster.BOMB:
                number = BOMB.Number;
                break;
            case GameItemBooster.GEM:
                number = GEM.Number;
                break;
            case GameItemBooster.POWER_SERUM:
                number = POWER_SERUM.Number;
                break;
        }
        return number > 0;
    }

}
