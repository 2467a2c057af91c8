/*
 * Builds a horizontal row of three booster shop cards and handles buying them with coins. Init
 * loads the three booster rows. InitCard then creates one card per row in the fixed order bomb,
 * power serum, gem, so a card's tag of 0, 1 or 2 is also its position in that order. A buy click
 * turns the tag back into a booster type, charges that row's purchase cost, and updates both the
 * saved inventory and the card. Reset only refreshes the owned counts shown on cards that already
 * exist.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PopupBoosterScrollableArea : PopupHeroesScrollableArea
{
    /// <summary>
    /// Rows for ITEM_1, ITEM_2 and ITEM_3, which GetShopCardByType pairs with BOMB, POWER_SERUM and
    /// GEM.
    /// </summary>
    private Google2u.BoosterItemLibraryRow itemRow1;
    private Google2u.BoosterItemLibraryRow itemRow2;
    private Google2u.BoosterItemLibraryRow itemRow3;
    public PopupShopNew m_shopNew;
    
    public override void Init()
    {
        this.itemRow1 = DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_1);
        this.itemRow2 = DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_2);
        this.itemRow3 = DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_3);

        // The rows must be loaded before this call, because InitCard reads their names,
        // descriptions and costs.
        this.InitCard();
    }

    public override void Reset()
    {
        // This array is indexed by card position, so it relies on the bomb, serum, gem order set
        // by InitCard; a list of more than three cards would run past its end.
        int[] amountHave = new int[] {
            GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number,
            GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number,
            GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number
        };

        for (var i = 0; i < mLevelCardList.Count; i++)
        {
            var card = (PopupShopNewItemCard)mLevelCardList[i];
            card.SetIconText(amountHave[i].ToString());
        }
    }

    private void InitCard()
    {
        this.mLevelCardList = new List<PopupShopNewCardBase>();

        // data inserting here

        string[] titles = {
            itemRow1._Name, 
            itemRow2._Name,
            itemRow3._Name,
        };

        string[] icons = { 
            "booster_bomb",
            "booster_power_serum",
            "booster_gems_pack"
        };

        string[] descs = {
            this.itemRow1._Description,
            this.itemRow2._Description,
            this.itemRow3._Description,
        };

        int[] costs = {
            this.itemRow1._PurchaseCost,
            this.itemRow2._PurchaseCost,
            this.itemRow3._PurchaseCost,
        };

        int[] amountHave = new int[] {
            GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number,
            GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number,
            GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number
        };

        int count = 0;
        for (var i = 0; i < titles.Length; i++)
        {
            // Each card is a new instance of the shared prefab, parented below this area and
            // spaced 14 units apart on X; the third card (count 2) sits at x = 28.
            var card = Object.Instantiate(this.m_levelCardPrefab).GetComponent<PopupShopNewItemCard>();
            card.Init();
            card.SetTitle(titles[i]);
            card.SetHeroIcon(icons[i]);
            card.SetDescription(descs[i]);
            card.SetUnlockCoin(costs[i]);
            // The tag is the array index, which GetItemTypeByTag turns back into the booster type
            // on click.
            card.SetTag(i);
            card.OnClickBuyDelegate += this.OnBoosterClickedListener;
            card.SetIconText(amountHave[i].ToString());
            card.gameObject.transform.parent = transform;
            card.gameObject.transform.localPosition = Vector3.zero;
            card.gameObject.transform.SetLocalXY(count * 14.0f, 0);
            card.transform.localScale = Vector3.one;

            this.mLevelCardList.Add(card);

            count++;
        }

        this.m_scrollableArea.OnScroll += OnScrollAreaScrolling;

        // The left arrow starts hidden, and MeasureContentLength runs last, after every card has
        // been placed.
        this.PlayArrowAnim();
        this.m_leftArrow.gameObject.SetActive(false);
        this.MeasureContentLength();
    }

    private void OnBoosterClickedListener(PopupShopNewCardBase b)
    {
        int price = this.GetShopCardByType(GetItemTypeByTag (b.GetTag))._PurchaseCost;
        GameItemBooster boosterType = GetItemTypeByTag (b.GetTag);

        // AddCoin with a negative amount deducts the price. The inventory, card and analytics
        // change only when it returns true, so a failed deduction leaves everything as it was.
        if (BankUIManager.Instance.AddCoin(-price))
        {
            GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(boosterType, 1);
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.BoosterItemPurchased, 1);

            var card = (PopupShopNewItemCard) b;
            
            //
            // UPDATE STATUS IN THE CARD ITSELF
            //
            card.Buy();
            
            // The count is read again from saved inventory after AddBoosterType, so the card shows
            // the stored total rather than its own tally.
            int amountHave = 0;
            switch (boosterType)
            {
                case GameItemBooster.BOMB:
                    amountHave = GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number;
                    break;
                 case GameItemBooster.POWER_SERUM:
                    amountHave = GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number;
                    break;
                case GameItemBooster.GEM:
                    amountHave = GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number;
                    break;
            }
            card.SetIconText(amountHave.ToString());

            // Sends a buyBooster analytics event whose boosterID is the enum name, for example
            // BOMB.
            var eventData = new Dictionary<string, object>();
            eventData.Add("boosterID", boosterType.ToString());
            Analytics.CustomEvent("buyBooster", eventData);
        }
    }

    /// <summary>
    /// Any type other than the three listed falls back to the ITEM_1 row.
    /// </summary>
    protected Google2u.BoosterItemLibraryRow GetShopCardByType(GameItemBooster type)
    {
        switch (type)
        {
            case GameItemBooster.BOMB:
                return this.itemRow1;
            case GameItemBooster.POWER_SERUM:
                return this.itemRow2;
            case GameItemBooster.GEM:
                return this.itemRow3;
        }

        // Fail Safe
        return this.itemRow1;
    }

    /// <summary>
    /// Reverses the tag set in InitCard: 0, 1 and 2 give BOMB, POWER_SERUM and GEM, and any other
    /// tag falls back to BOMB.
    /// </summary>
    protected GameItemBooster GetItemTypeByTag(int itemTag)
    {
        switch (itemTag)
        {
            case 0:
                return GameItemBooster.BOMB;
            case 1:
                return GameItemBooster.POWER_SERUM;
            case 2:
                return GameItemBooster.GEM;
        }

        // Fail Safe
        return GameItemBooster.BOMB;
    }
}
