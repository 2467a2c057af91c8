/*
 * A three-page premium pack panel with page buttons, a detail image and one shared buy button.
 * SetPage is the single path for changing pages. It stores the page, highlights that page's
 * button, swaps the detail sprite, and sets the buy button's price text and enabled state from
 * that page's flag. The buy button reports the stored page to OnClickBuyButtonDelegate, so the
 * owner learns which pack was chosen.
 */
using UnityEngine;
using Popup;
using DG.Tweening;

public class PopupShopPremiumPanel : MonoBehaviour {
	public tk2dUIItemAdv m_page1;
	public tk2dUIItemAdv m_page2;
	public tk2dUIItemAdv m_page3;
	/// <summary>
	/// Per-page switches for the buy button, read each time SetPage shows that page.
	/// </summary>
	public bool m_page1BuyButtonEnabled = false;
	public bool m_page2BuyButtonEnabled = false;
	public bool m_page3BuyButtonEnabled = false;
	public tk2dUIItemAdv m_buyButton;
	public tk2dTextMesh m_buyPriceText;
	public tk2dBaseSprite m_pageDetailSprite;
	/// <summary>
	/// The current page; it holds the enum's default value until SetPage first runs.
	/// </summary>
	protected PremiumShopPaging m_paging;
	public System.Action<PremiumShopPaging> OnClickBuyButtonDelegate;

	#region

	public void SetPage(PremiumShopPaging paging){
		m_paging = paging;
		this.SetPageOnButtonIndicator (paging);
		this.SetPageOnPageDetailSprite (paging);
		this.SetPageOnBuyButton (paging);
	}

	public void Init() {

		m_page1.SetText ("1");
		m_page2.SetText ("2");
		m_page3.SetText ("3");

		m_page1.m_uiItem.OnClickUIItem += this.OnClickPageButtonListener;
		m_page2.m_uiItem.OnClickUIItem += this.OnClickPageButtonListener;
		m_page3.m_uiItem.OnClickUIItem += this.OnClickPageButtonListener;

		m_buyButton.m_uiItem.OnClick += this.OnClickBuyButtonListener;
	}

	protected void OnClickBuyButtonListener() {
		if (this.OnClickBuyButtonDelegate != null) {
			this.OnClickBuyButtonDelegate (m_paging);
		}
	}

	protected void OnClickPageButtonListener(tk2dUIItem item) {
		// All three page buttons share this handler, so the clicked item is compared with each
		// one; an item that matches none is ignored.
		if (item.Equals (m_page1.m_uiItem)) {
			this.SetPage (PremiumShopPaging.PAGE_1);
		}
		else if (item.Equals (m_page2.m_uiItem)) {
			this.SetPage (PremiumShopPaging.PAGE_2);
		}
		else if (item.Equals (m_page3.m_uiItem)) {
			this.SetPage (PremiumShopPaging.PAGE_3);
		}
	}

	protected void SetPageOnPageDetailSprite(PremiumShopPaging paging) {
		m_pageDetailSprite.scale = Vector3.zero;
		// The sprite's scale is a property, not a transform, so DOTween.To animates it through a
		// getter and setter from zero to one over 0.2 seconds.
		DOTween.To (() => { return m_pageDetailSprite.scale; }, x => { m_pageDetailSprite.scale = x; }, Vector3.one, 0.2f);
		switch (paging) {
		case PremiumShopPaging.PAGE_1:
			m_pageDetailSprite.SetSprite ("premium_pack01");
			break;
		case PremiumShopPaging.PAGE_2:
			m_pageDetailSprite.SetSprite ("premium_pack02");
			break;
		case PremiumShopPaging.PAGE_3:
			m_pageDetailSprite.SetSprite ("premium_pack03");
			break;
		}
	}

	protected void SetPageOnBuyButton(PremiumShopPaging paging) {
		// The buy button pops in from zero scale on every page change.
		m_buyButton.m_uiItem.transform.localScale = Vector3.zero;
		m_buyButton.m_uiItem.transform.DOScale (Vector3.one, 0.2f);

		bool buttonStateEnabled = false;

		switch (paging) {
		case PremiumShopPaging.PAGE_1:
			m_buyButton.SetText ("0.99");
			buttonStateEnabled = m_page1BuyButtonEnabled;
			break;
		case PremiumShopPaging.PAGE_2:
			m_buyButton.SetText ("1.99");
			buttonStateEnabled = m_page2BuyButtonEnabled;
			break;
		case PremiumShopPaging.PAGE_3:
			m_buyButton.SetText ("2.99");
			buttonStateEnabled = m_page3BuyButtonEnabled;
			break;		
		}

		SetBuyButtonState (buttonStateEnabled);
	}

	protected void SetBuyButtonState(bool v) {
		if (v == false) {
			// Disabling the collider stops the button from receiving clicks, and the grey sprite
			// shows it as unavailable.
			m_buyButton.m_uiItem.GetComponent<Collider>().enabled = false;
			m_buyButton.SetSprite ("button_common_grey");
		}
		else {
			m_buyButton.m_uiItem.GetComponent<Collider>().enabled = true;
			m_buyButton.SetSprite ("button_common");
		}
	}

	protected void SetPageOnButtonIndicator(PremiumShopPaging paging){
		// button_page01 marks the selected page and button_page02 marks the others.
		switch (paging) {
		case PremiumShopPaging.PAGE_1:
			m_page1.SetSprite ("button_page01");
			m_page2.SetSprite ("button_page02");
			m_page3.SetSprite ("button_page02");
			break;
		case PremiumShopPaging.PAGE_2:
			m_page1.SetSprite ("button_page02");
			m_page2.SetSprite ("button_page01");
			m_page3.SetSprite ("button_page02");
			break;
		case PremiumShopPaging.PAGE_3:
			m_page1.SetSprite ("button_page02");
			m_page2.SetSprite ("button_page02");
			m_page3.SetSprite ("button_page01");
			break;
		}
	}

	/// <summary>
	/// Stores the flag for later SetPage calls and also applies it to the shared buy button at
	/// once, whichever page is showing.
	/// </summary>
	public void SetBuyButtonEnabledByPaging(PremiumShopPaging paging, bool enabled) {
		switch (paging) {
		case PremiumShopPaging.PAGE_1:
			m_page1BuyButtonEnabled = enabled;
			this.SetBuyButtonState (enabled);
			break;
		case PremiumShopPaging.PAGE_2:
			m_page2BuyButtonEnabled = enabled;
			this.SetBuyButtonState (enabled);
			break;
		case PremiumShopPaging.PAGE_3:
			m_page3BuyButtonEnabled = enabled;
			this.SetBuyButtonState (enabled);
			break;
		}
	}

	#endregion
}
