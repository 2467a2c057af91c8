/*
 * Persists the gold and gem balances; a new save starts at 500 gold and 10 gems.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class GameSaveBankInfo : GSave.GameSaveBase
{

    public int GOLD;
    public int GEM;

    public override void InitDefault()
    {

        GOLD = 500;
        GEM = 10;
    }

    protected override void LoadLatestLocalVersion()
    {
        string jsonData = GetPrefsSavedData();
        GameSaveBankInfo gameSave = JsonMapper.ToObject<GameSaveBankInfo>(jsonData);

        GOLD = gameSave.GOLD;
        GEM = gameSave.GEM;
        DebugLogLoad();
    }

    /// <summary>
    /// Runs before the regular load, so it loads first, adds 50 gems and saves. The later
    /// LoadLatestLocalVersion then reads the raised value, so 10 becomes 60.
    /// </summary>
    protected override IEnumerator V_CurrentLatest()
    {
        LoadLatestLocalVersion();
        GEM += 50;
        Save();
        yield return GameCoroutine.Instance.StartCoroutine(base.V_CurrentLatest());
        yield return true;
    }

    public override void Save()
    {
        string newData = JsonMapper.ToJson(this);
        SetPrefsSavedData(newData);
        DebugLogSave();
    }

    public override string GetPrefsSavedKey()
    {
        return "GAME_SAVE_BANK_INFO_KEY_3";
    }
}
