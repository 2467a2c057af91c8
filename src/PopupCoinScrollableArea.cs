/*
 * Fills a scrollable row with in-app purchase cards for coin and gem packs, sends purchases to the
 * native billing plugin, and credits the bank when a transaction completes. SetIAP matches the
 * given billing products against the configured product list and builds or reuses one card per
 * match. A click starts the purchase. OnDidFinishTransaction, subscribed only while the component
 * is enabled, grants the currency. A product's position in the configured list decides its card's
 * title and icon and the amount granted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using VoxelBusters.NativePlugins;

public class PopupCoinScrollableArea : PopupHeroesScrollableArea
{
	/// <summary>
	/// Products last passed to SetIAP; the click handler does nothing while this is null or empty.
	/// </summary>
	VoxelBusters.NativePlugins.BillingProduct[] billingProducts;
	
    public override void Init()
    {
        this.mLevelCardList = new List<PopupShopNewCardBase>();

        this.SetIAP(NPSettings.Billing.Products);
    }

    public void SetIAP(BillingProduct[] billingProducts)
    {
		this.billingProducts = billingProducts;

		string[] iconNames = { "coins01", "coins02", "coins03", "gems01", "gems02", "gems03" };
		string[] titles = { "5,000 Coins", "15,000 Coins", "35,000 Coins", "50 Gems", "200 Gems", "500 Gems" };

		int count = 0;
		// For each configured product, in configured order, the matching entry in billingProducts
		// becomes a card. Title and icon come from the configured index i, and the price comes
		// from the matched product. count grows only on a match, so cards sit 14 units apart with
		// no gaps: if only configured products 0 and 3 match, they land at x = 0 and x = 14.
		for (int i = 0; i < NPSettings.Billing.Products.Length; i++) {
			for(int a = 0; a < billingProducts.Length; a++)
			{
				if(NPSettings.Billing.Products[i].ProductIdentifier.Equals(billingProducts[a].ProductIdentifier)){
					BillingProduct product = billingProducts[a];

					PopupShopNewItemCard card = null;
					bool addNewCard = true;
					// Cards are reused by the matched index a, so a later SetIAP call updates
					// existing cards instead of adding more. Only newly created cards get the
					// click handler, which keeps it from being added twice.
					if(a >= mLevelCardList.Count){
						card = Object.Instantiate(this.m_levelCardPrefab).GetComponent<PopupShopNewItemCard>();
						card.Init();
					}
					else{
						card = (PopupShopNewItemCard)mLevelCardList[a];
						addNewCard = false;
					}
					card.SetTitle (titles [i]);
					card.SetHeroIcon (iconNames [i]);
					card.SetButtonText (product.Price.ToString());
                
					card.gameObject.transform.parent = transform;
					card.gameObject.transform.localPosition = Vector3.zero;
					card.gameObject.transform.SetLocalXY(count * 14.0f, 0);
					card.transform.localScale = Vector3.one;

					// The tag is the index into billingProducts; the click handler reads 0 to 2 as
					// coins and 3 to 5 as gems.
					card.SetTag (a);
					card.SetBillingProduct (product);

					if (addNewCard)
					{
						card.OnClickBuyDelegate += OnIapClickedListener;
						this.mLevelCardList.Add(card);
					}

					count ++;
				}
			}
		}

        // The scroll handler is subscribed once however often this runs.
        this.m_scrollableArea.OnScroll -= OnScrollAreaScrolling;
        this.m_scrollableArea.OnScroll += OnScrollAreaScrolling;

        this.PlayArrowAnim();
        this.m_leftArrow.gameObject.SetActive(false);
        this.MeasureContentLength();
    }

    private void OnIapClickedListener(PopupShopNewCardBase b)
    {

		if (billingProducts == null || billingProducts.Length <= 0)
			return;

		// The overlay is turned on before the purchase starts and stays on until
		// OnDidFinishTransaction turns it off, whatever the result.
		if (NPBinding.Billing.IsAvailable())
		{
			IapOverlayManager.Instance.SetEnabled(true);
			NPBinding.Billing.BuyProduct(b.GetBillingProduct);
			switch (b.GetTag)
			{
				case 0:
				case 1:
				case 2:
					var coinsData = new Dictionary<string, object>();
					coinsData.Add("coinsID", b.GetBillingProduct.Name);
					Analytics.CustomEvent("buyCoins", coinsData);
					break;
				case 3:
				case 4:
				case 5:
					var gemsData = new Dictionary<string, object>();
					gemsData.Add("gemsID", b.GetBillingProduct.Name);
					Analytics.CustomEvent("buyGems", gemsData);
					break;
			}


			// This counts the purchase request, not a completed transaction.
			GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.InAppPurchaseNumberOfSpent, 1);
		}
    }

	private void OnDidFinishTransaction(BillingTransaction _transaction)
	{
		IapOverlayManager.Instance.SetEnabled (false);

		// Currency is granted only for a non-null transaction that is both verified and purchased.
		if (_transaction != null &&
			_transaction.VerificationState == eBillingTransactionVerificationState.SUCCESS &&
			_transaction.TransactionState == eBillingTransactionState.PURCHASED)
		{

			string id = _transaction.ProductIdentifier;

			// The id is checked against configured products 0 to 5 in order, granting 5000, 15000
			// or 35000 coins, or 50, 200 or 500 gems. An id that matches none grants nothing.
			if (id.Equals (NPSettings.Billing.Products [0].ProductIdentifier)) {
				BankUIManager.Instance.AddCoin (5000);
			} else if (id.Equals (NPSettings.Billing.Products [1].ProductIdentifier)) {
				BankUIManager.Instance.AddCoin (15000);
			} else if (id.Equals (NPSettings.Billing.Products [2].ProductIdentifier)) {
				BankUIManager.Instance.AddCoin (35000);
			} else if (id.Equals (NPSettings.Billing.Products [3].ProductIdentifier)) {
				BankUIManager.Instance.AddGem (50);
			} else if (id.Equals (NPSettings.Billing.Products [4].ProductIdentifier)) {
				BankUIManager.Instance.AddGem (200);
			} else if (id.Equals (NPSettings.Billing.Products [5].ProductIdentifier)) {
				BankUIManager.Instance.AddGem (500);
			}		
		}
	}

    /// <summary>
    /// Purchase results that arrive while this component is disabled are not handled here.
    /// </summary>
    void OnEnable()
    {
		Billing.DidFinishProductPurchaseEvent += OnDidFinishTransaction;
    }

    void OnDisable()
    {
		Billing.DidFinishProductPurchaseEvent -= OnDidFinishTransaction;
    }
}
