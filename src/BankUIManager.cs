/*
 * Keeps the coin and gem balances stored in GameSaveSystem.Instance.BankInfo in step with two
 * on-screen counters, and slides the bank panel between two marker positions. Amounts are signed
 * deltas. AddCoin and AddGem first ask IsCoinEnoughPayWith or IsGemEnoughPayWith whether balance
 * plus delta stays at zero or above. Only then do they tween the label, write and save the new
 * total, and report it to achievement tracking. The single instance is built from a Resources
 * prefab on first access to Instance and kept across scene loads.
 */
using DG.Tweening;
using UnityEngine;
using Popup;

public class BankUIManager : MonoBehaviour
{

    /// <summary>
    /// The panel that FadeIn and FadeOut move; the two marker objects below only supply its target
    /// positions.
    /// </summary>
    public GameObject m_mainObj;

    public tk2dCameraAnchor m_cameraAnchor;
    public tk2dUISpriteAdv m_coinSpriteAdv;
    public tk2dUISpriteAdv m_gemSpriteAdv;

    public GameObject m_uiInPoint;
    public GameObject m_uiOutPoint;

    static BankUIManager m_instance;
    static string BANK_UI_MANAGER = "Prefabs/Manager/BankUIManager";
    static string BANK_UI_MANAGER_NAME = "BankUIManager";
    public static float BANK_UI_CAMERA_DEPTH = 9.0f;

    public static BankUIManager Instance
    {
        get
        {
            // A BankUIManager already in the scene is destroyed and replaced by a fresh prefab
            // copy rather than adopted.
            if (m_instance == null)
            {
                BankUIManager existingInstance = Object.FindObjectOfType<BankUIManager>();
                if (existingInstance != null)
                {
                    Destroy(existingInstance.gameObject);
                }
                m_instance = ((GameObject)Instantiate(Resources.Load(BANK_UI_MANAGER))).GetComponent<BankUIManager>();
                m_instance.name = BANK_UI_MANAGER_NAME;
                // Init shows 0 on both counters. The real balances appear only after SetCoinGem,
                // SetCoinText or SetGemText, or after an AddCoin or AddGem tween.
                m_instance.Init();
                DontDestroyOnLoad(m_instance);
            }
            return m_instance;
        }

    }

    void ResetPosition()
    {
    }

    public void Init()
    {
        ResetPosition();
        SetCoinText(0);
        SetGemText(0);
    }

    public void Restart()
    {
        ResetPosition();
    }

    public void FadeIn()
    {
        // The marker's localPosition is used as m_mainObj's local target, so the panel lands on
        // the marker only when both sit in the same parent space.
        m_mainObj.transform.DOLocalMove(m_uiInPoint.transform.localPosition, 0.2f);
    }

    public void FadeOut()
    {
        m_mainObj.transform.DOLocalMove(m_uiOutPoint.transform.localPosition, 0.2f);
    }

    public void SetCoinGem(int coin, int gem)
    {
        SetCoinText(coin);
        SetGemText(gem);
    }

    public void SetCoinText(int coin)
    {
        m_coinSpriteAdv.SetText(coin.ToString());
    }

    public void SetGemText(int gem)
    {
        m_gemSpriteAdv.SetText(gem.ToString());
    }

    /// <summary>
    /// coin is a signed change: negative spends and positive earns. With GOLD at 100, AddCoin(-30)
    /// tweens the label from 100 to 70 over 0.5 seconds, stores and saves 70, reports 70 to
    /// achievements and returns true. AddCoin(-150) returns false and changes nothing.
    /// </summary>
    public bool AddCoin(int coin)
    {
        // The check runs with promptAlert left false, so a shortfall returns here without a
        // dialog. A caller that wants the alert checks IsCoinEnoughPayWith(coin, true) first.
        if (!IsCoinEnoughPayWith(coin))
        {
            return false;
        }

        int init = GameSaveSystem.Instance.BankInfo.GOLD;
        int to = init + coin;
        bool allowed = false;
        if (to >= 0)
        {
            tk2dEx.Settk2dNumberTweenInt(m_coinSpriteAdv.m_text, init, to, 0.5f, 0);
            // GOLD is set and saved at once while the label is still counting, so any read during
            // the 0.5 second tween already sees the final total.
            GameSaveSystem.Instance.BankInfo.GOLD = to;
            allowed = true;
            GameSaveSystem.Instance.BankInfo.Save();
        }
        else
        {
            PopupAlertDialog dialog = (PopupAlertDialog)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
            dialog.SetTitle(StringTable.GetString(38));
            dialog.SetDescription(StringTable.GetString(39));
            dialog.SetSingleButton(StringTable.GetString(40), () =>
            {
                dialog.CloseThePop();
            });
        }

        // Achievement tracking receives the new balance, not the amount added, so spending also
        // reports the lowered total.
        if (allowed)
        {
            // Implement achievement
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.CoinsCollected, to);
        }
        return allowed;
    }

    /// <summary>
    /// Same flow as AddCoin, applied to GEM, with the gem label, the gem alert strings and
    /// GemsCollected tracking.
    /// </summary>
    public bool AddGem(int gem)
    {
        if (!IsGemEnoughPayWith(gem))
        {
            return false;
        }

        int init = GameSaveSystem.Instance.BankInfo.GEM;
        int to = init + gem;
        bool allowed = false;
        if (to >= 0)
        {
            tk2dEx.Settk2dNumberTweenInt(m_gemSpriteAdv.m_text, init, to, 0.5f, 0);
            GameSaveSystem.Instance.BankInfo.GEM = to;
            allowed = true;
            GameSaveSystem.Instance.BankInfo.Save();
        }
        else
        {
            PopupAlertDialog dialog = (PopupAlertDialog)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
            dialog.SetTitle(StringTable.GetString(41));
            dialog.SetDescription(StringTable.GetString(42));
            dialog.SetSingleButton(StringTable.GetString(40), () =>
            {
                dialog.CloseThePop();
            });
        }

        if (allowed)
        {
            // Implement achievement
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.GemsCollected, to);
        }
        return allowed;
    }

    /// <summary>
    /// Both amounts are signed deltas. The &amp;&amp; short-circuits: when coins fall short the gem
    /// check never runs, so at most the coin alert appears.
    /// </summary>
    public bool IsCoinGemEnoughPayWith(int coin, int gem, bool promptAlert = false)
    {
        return IsCoinEnoughPayWith(coin, promptAlert) && IsGemEnoughPayWith(gem, promptAlert);
    }

    /// <summary>
    /// Read-only check that GOLD plus coin is zero or more; for example, 50 plus -50 passes and 50
    /// plus -51 fails. In C#'s default unchecked arithmetic, a sum beyond int.MaxValue wraps to a
    /// negative number and is reported as not enough.
    /// </summary>
    public bool IsCoinEnoughPayWith(int coin, bool promptAlert = false)
    {
        int init = GameSaveSystem.Instance.BankInfo.GOLD;
        int to = init + coin;
        bool allowed = false;
        if (to >= 0)
        {
            allowed = true;
        }
        else if (promptAlert)
        {
            // The alert opens only when promptAlert is true. Its title, text and button label are
            // looked up in StringTable by id, and the button only closes the dialog.
            PopupAlertDialog dialog = (PopupAlertDialog)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
            dialog.SetTitle(StringTable.GetString(38));
            dialog.SetDescription(StringTable.GetString(39));
            dialog.SetSingleButton(StringTable.GetString(40), () =>
            {
                dialog.CloseThePop();
            });
        }
        return allowed;
    }

    /// <summary>
    /// Mirror of IsCoinEnoughPayWith for GEM, opening the gem alert on a shortfall when asked.
    /// </summary>
    public bool IsGemEnoughPayWith(int gem, bool promptAlert = false)
    {
        int init = GameSaveSystem.Instance.BankInfo.GEM;
        int to = init + gem;
        bool allowed = false;
        if (to >= 0)
        {
            allowed = true;
        }
        else if (promptAlert)
        {
            PopupAlertDialog dialog = (PopupAlertDialog)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
            dialog.SetTitle(StringTable.GetString(41));
            dialog.SetDescription(StringTable.GetString(42));
            dialog.SetSingleButton(StringTable.GetString(40), () =>
            {
                dialog.CloseThePop();
            });
        }
        return allowed;
    }
}
