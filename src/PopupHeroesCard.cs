/*
 * A hero shop card that shows coin and gem unlock costs, a premium badge, and one of three states:
 * recruited, locked with an unlock-level message, or unlocked. Call SetProperty before
 * SetIsLockAndRecruited, because the locked message looks up the stored hero's unlock level.
 */
using UnityEngine;

public class PopupHeroesCard : PopupShopNewCardBase
{
    public tk2dBaseSprite m_premiumIcon;
    public GameObject m_unlockedObj;
    public GameObject m_lockedObj;
    public GameObject m_recruitedObj;
    public tk2dTextMesh m_lockedMessageText;
    public tk2dUISpriteAdv m_gemObj;

    private Google2u.SuperheroLibrary.rowIds m_heroType;

    public override void Init()
    {
        base.Init();
    }

    public void SetProperty(Google2u.SuperheroLibrary.rowIds type)
    {
        this.m_heroType = type;
    }

    public Google2u.SuperheroLibrary.rowIds GetProperty
    {
        get
        {
            return this.m_heroType;
        }
    }

    public void SetUnlockCoinAndGem(int coin, int gem)
    {
        // With no gem cost, the gem label is hidden and the coin label moves to x = 0; the gem
        // text is still written.
        if (gem <= 0)
        {
            this.m_gemObj.gameObject.SetActive(false);
            this.m_coinObj.transform.SetLocalX(0);
        }

        this.m_gemObj.SetText(gem.ToString());
        this.m_coinObj.SetText(coin.ToString());
    }

    public void SetIsLockAndRecruited(bool isLock, bool isRecruited)
    {
        // Recruited takes precedence over isLock, so only the recruited object shows.
        if (isRecruited)
        {
            this.m_recruitedObj.SetActive(true);
            this.m_lockedObj.SetActive(false);
            this.m_unlockedObj.SetActive(false);
        }
        else
        {
            this.m_recruitedObj.SetActive(false);
            this.m_lockedObj.SetActive(isLock);
            this.m_unlockedObj.SetActive(!isLock);

            if (isLock)
            {
                // Formats string table entry 67 with the unlock level from the stored hero's data
                // row.
                Utils.Settk2dTextMesh(this.m_lockedMessageText, string.Format(StringTable.GetString(67), DataManager.GetSuperheroDataByID(this.m_heroType)._UnlockLevel));
            }
        }
    }

    public void SetIsPremium(bool isPremium)
    {
        this.m_premiumIcon.gameObject.SetActive(isPremium);
    }

    public override void SetTitle(string title)
    {
        Utils.Settk2dTextMesh(m_heroTitle, title);
    }
}
