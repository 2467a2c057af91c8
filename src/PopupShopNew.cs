/*
 * Hosts a shop popup with three tabs, for heroes, boosters and coins, each a button paired with a
 * scroll container. Init wires the tab buttons, initialises the three scroll areas and shows the
 * heroes tab. ReadyThePop moves the shared bank display into this popup and refreshes each area,
 * and OnClickTab switches the visible container. Choosing the coins tab shows an activity
 * indicator and starts a native billing product request. The reply arrives through the billing
 * event, subscribed only while this object is enabled; it hides the indicator and hands the
 * products to the coin area.
 */
using System;
using System.Collections.Generic;
using VoxelBusters.NativePlugins;
using DG.Tweening;
using Google2u;
using UnityEngine;
using UnityEngine.Analytics;



public class PopupShopNew : Popup.PopupMain {
	public tk2dUIItemAdv m_buttonHeroes;
	public tk2dUIItemAdv m_buttonBooster;
	public tk2dUIItemAdv m_buttonCoins;

	public GameObject m_scrollHeroes;
	public GameObject m_scrollBooster;
	public GameObject m_scrollCoins;

	
	public PopupHeroesScrollableArea m_heroScrollableArea;
	public PopupBoosterScrollableArea m_boosterScrollableArea;
	public PopupCoinScrollableArea m_coinScrollableArea;
	
	public GameObject m_bankContainer;
	
	public override void Init () {
		base.Init();
		
		// All three buttons share one handler, which tells them apart by comparing the clicked
		// item.
		m_buttonHeroes.m_uiItem.OnClickUIItem += OnClickTab;
		m_buttonBooster.m_uiItem.OnClickUIItem += OnClickTab;
		m_buttonCoins.m_uiItem.OnClickUIItem += OnClickTab;
		
		m_heroScrollableArea.Init();
		m_boosterScrollableArea.Init();
		m_coinScrollableArea.Init();

		SetButtonNavigateNow(ShopTab.HEROES);
	}
	
	public override void ReadyThePop () {
		base.ReadyThePop();
		// Reparents the single bank UI under this popup's container and resets its local
		// placement, so it appears inside this popup.
		BankUIManager.Instance.transform.parent = m_bankContainer.transform;
		BankUIManager.Instance.transform.localPosition = Vector3.zero;
		BankUIManager.Instance.transform.localScale = Vector3.one;
		BankUIManager.Instance.gameObject.SetActive(true);
		BankUIManager.Instance.FadeIn();
		
		m_heroScrollableArea.Reset();
		m_boosterScrollableArea.Reset();
		m_coinScrollableArea.Reset();
	}
	
	public override void OpenThePop () {
		base.OpenThePop ();
		
		Analytics.CustomEvent("openShop", new Dictionary<string, object> {});
	}
	
	private void OnClickTab(tk2dUIItem item) {
		if(item.Equals(m_buttonHeroes.m_uiItem)) {
			SetButtonNavigateNow(ShopTab.HEROES);
			Analytics.CustomEvent("viewShopTabHeroes", new Dictionary<string, object> {});
		} else if(item.Equals(m_buttonCoins.m_uiItem)) {
			// The indicator starts before the request, so the reply handler can stop it.
			ShowLoadingIndicator();
			RequestBillingProducts();

			SetButtonNavigateNow(ShopTab.COINS);
			Analytics.CustomEvent("viewShopTabCoins", new Dictionary<string, object> {});
		} else {
			SetButtonNavigateNow(ShopTab.BOOSTER);
			Analytics.CustomEvent("viewShopTabBooster", new Dictionary<string, object> {});
		}
	}
	
	public enum ShopTab { HEROES = 0, BOOSTER, COINS};
	public void SetButtonNavigateNow(ShopTab tab) {
		float animate_duration = 0.3f;
		switch(tab) {
		case ShopTab.BOOSTER:
			m_buttonBooster.m_baseSprite.SetSprite("button_common");
			m_buttonHeroes.m_baseSprite.SetSprite("button_common_grey");
			m_buttonCoins.m_baseSprite.SetSprite("button_common_grey");
			
			// Scale is set to one first, so From() grows the container from zero back to one even
			// if an earlier tween left it elsewhere.
			m_scrollBooster.transform.localScale = Vector3.one;
			m_scrollBooster.transform.DOScale(Vector3.zero, animate_duration).SetEase(Ease.OutBack).From();
			
			m_scrollBooster.SetActive(true);
			m_scrollHeroes.SetActive(false);
			m_scrollCoins.SetActive(false);
			break;
		case ShopTab.COINS:
			m_buttonBooster.m_baseSprite.SetSprite("button_common_grey");
			m_buttonHeroes.m_baseSprite.SetSprite("button_common_grey");
			m_buttonCoins.m_baseSprite.SetSprite("button_common");
			
			m_scrollCoins.transform.localScale = Vector3.one;
			m_scrollCoins.transform.DOScale(Vector3.zero, animate_duration).SetEase(Ease.OutBack).From();
			
			m_scrollBooster.SetActive(false);
			m_scrollHeroes.SetActive(false);
			m_scrollCoins.SetActive(true);
			break;
		case ShopTab.HEROES:
			m_buttonBooster.m_baseSprite.SetSprite("button_common_grey");
			m_buttonHeroes.m_baseSprite.SetSprite("button_common");
			m_buttonCoins.m_baseSprite.SetSprite("button_common_grey");
			
			m_scrollHeroes.transform.localScale = Vector3.one;
			m_scrollHeroes.transform.DOScale(Vector3.zero, animate_duration).SetEase(Ease.OutBack).From();
			
			m_scrollBooster.SetActive(false);
			m_scrollHeroes.SetActive(true);
			m_scrollCoins.SetActive(false);
			break;
		}
	}
	
	
	
	void ShowLoadingIndicator() { 
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
	}
	void HideLoadingIndicator() {
		Handheld.StopActivityIndicator();
	}
	
	
	public void RequestBillingProducts()
	{
		// Requests the products configured in the plugin settings; results arrive later through
		// OnDidFinishProductsRequest.
		NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products); 
	}
	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps replies from reaching a disabled
		// shop.
		Billing.DidFinishRequestForBillingProductsEvent 		+= OnDidFinishProductsRequest;
	}
	
	void OnDisable()
	{
		Billing.DidFinishRequestForBillingProductsEvent 		-= OnDidFinishProductsRequest;
	}
	
	
	//get values of the billing product from the library
	void OnDidFinishProductsRequest (BillingProduct[] _regProductsList, string _error)
	{	
		HideLoadingIndicator();
		// On error the indicator is still hidden, but the coin area keeps its previous products.
		if (null != _error)
		{
			return;
		}
		m_coinScrollableArea.SetIAP(_regProductsList);
	}
}
