/*
 * Booster shop popup with three fixed item cards bought with coins and a paged premium hero panel.
 * Init pairs m_card1, m_card2 and m_card3 with BOMB, POWER_SERUM and GEM and wires their buy
 * buttons. It then fills each card's price, owned count, name and description from booster rows
 * ITEM_1 to ITEM_3. Each opening resets the premium panel to page 1, and the panel's buy button
 * opens a confirmation dialog for the hero on the current page.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using Popup;
using DG.Tweening;

public class PopupShop : PopupMain
{
	public PopupShopCard m_card1;
	public PopupShopCard m_card2;
	public PopupShopCard m_card3;
	public PopupShopPremiumPanel m_premiumShopPremiumPanel;

	#region

	public override void Init ()
	{
		base.Init ();

		m_premiumShopPremiumPanel.Init ();
		m_premiumShopPremiumPanel.OnClickBuyButtonDelegate += OnClickedPremiumBuyButtonListener;

		m_card1.Init ();
		// The type set here is how OnBuyButtonClickedListener and GetShopCardByType find this card
		// again.
		m_card1.SetItemType (GameItemBooster.BOMB);
		m_card1.OnClickBuyButtonDelegate += OnBuyButtonClickedListener;

		m_card2.Init ();
		m_card2.SetItemType (GameItemBooster.POWER_SERUM);
		m_card2.OnClickBuyButtonDelegate += OnBuyButtonClickedListener;

		m_card3.Init ();
		m_card3.SetItemType (GameItemBooster.GEM);
		m_card3.OnClickBuyButtonDelegate += OnBuyButtonClickedListener;


		// Runs after every SetItemType call, so SetBoosterProperty can find each card by its type.
		InitBoosterItemDictionary();
	}

	protected void InitBoosterItemDictionary() {
		Google2u.BoosterItemLibraryRow boosterRow = null;

		boosterRow = DataManager.GetBoosterItemByID (Google2u.BoosterItemLibrary.rowIds.ITEM_1);
		SetBoosterProperty (GameItemBooster.BOMB, boosterRow._PurchaseCost, GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number);
		m_card1.SetItemName (boosterRow._Name);
		m_card1.SetItemDescription (boosterRow._Description);

		boosterRow = DataManager.GetBoosterItemByID (Google2u.BoosterItemLibrary.rowIds.ITEM_2);
		SetBoosterProperty (GameItemBooster.POWER_SERUM, boosterRow._PurchaseCost, GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number);
		m_card2.SetItemName (boosterRow._Name);
		m_card2.SetItemDescription (boosterRow._Description);

		boosterRow = DataManager.GetBoosterItemByID (Google2u.BoosterItemLibrary.rowIds.ITEM_3);
		SetBoosterProperty (GameItemBooster.GEM, boosterRow._PurchaseCost, GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number);
		m_card3.SetItemName (boosterRow._Name);
		m_card3.SetItemDescription (boosterRow._Description);
	}

	public override void ReadyThePop ()
	{
		base.ReadyThePop ();

	}

	public override void OpenThePop ()
	{
		// Resetting the premium panel before base.OpenThePop means every opening starts on page 1.
		UpdateIAPButtonState();

		base.OpenThePop ();
	}

	private void UpdateIAPButtonState(){
		m_premiumShopPremiumPanel.SetPage (PremiumShopPaging.PAGE_1);

	}

	#endregion

	protected void OnClickedPremiumBuyButtonListener(PremiumShopPaging paging) {

		// The dialog's Cancel button closes it. The hero shown depends on the page: POISON_LADY,
		// CRAZY_DINO or ROCKET_MACHINE for pages 1 to 3.
		PopupPremiumHeroConfirm dialog = (PopupPremiumHeroConfirm)PopupSystem.Instance.OpenPop (PopupType.PREMIUM_HERO_CONFIRM, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);

		dialog.SetMultipleButton (
			"Buy",
			() => {
				IapOverlayManager.Instance.SetEnabled(true);

				switch(paging){
				case PremiumShopPaging.PAGE_1:
					break;
				case PremiumShopPaging.PAGE_2:
					break;
				case PremiumShopPaging.PAGE_3:
					break;
				}
			},
			"Cancel",
			() => {
				dialog.CloseThePop ();
			}
		);

		string title = string.Empty;
		string message = string.Empty;

		switch(paging){
		case PremiumShopPaging.PAGE_1:
			dialog.SetPremiumHero (Google2u.SuperheroLibrary.rowIds.POISON_LADY);
			break;
		case PremiumShopPaging.PAGE_2:
			dialog.SetPremiumHero (Google2u.SuperheroLibrary.rowIds.CRAZY_DINO);
			break;
		case PremiumShopPaging.PAGE_3:
			dialog.SetPremiumHero (Google2u.SuperheroLibrary.rowIds.ROCKET_MACHINE);
			break;
		}

		dialog.SetTitle (title);
		dialog.SetDescription (message);
	}

	/// <summary>
	/// Stores the price on the card, where the buy handler later reads it back through GetPrice.
	/// </summary>
	public void SetBoosterProperty(GameItemBooster itemType, int price, int amountHave) {
		PopupShopCard card = GetShopCardByType (itemType);
		card.SetItemPriceText (price);
		card.SetItemAmountText (amountHave);
	}

	protected void OnBuyButtonClickedListener(PopupShopCard card) {
		// Deducting the price through AddCoin must succeed first. Only then do the card count and
		// the saved inventory each grow by one and the purchase achievement get tracked.
		int price = GetShopCardByType (card.GetItemType).GetPrice;
		GameItemBooster item = card.GetItemType;

		if (BankUIManager.Instance.AddCoin (-price)) {
			GetShopCardByType (card.GetItemType).Buy();
			GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType (item, 1);
			
            GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.BoosterItemPurchased, 1);
		}
	}

	#region implemented abstract members of PopupMain

	public override void OnAppearingDone ()
	{
		base.OnAppearingDone ();
	}

	#endregion

	/// <summary>
	/// Maps a booster type to its card; any other type returns null.
	/// </summary>
	protected PopupShopCard GetShopCardByType(GameItemBooster itemType) {
		switch (itemType) {
		case GameItemBooster.BOMB:
			return m_card1;
		case GameItemBooster.POWER_SERUM:
			return m_card2;
		case GameItemBooster.GEM:
			return m_card3;
		}

		// Fail Safe
		return null;
	}
}
