/*
 * A coin-priced booster card that shows price, owned amount, name and description, and reports buy
 * clicks to its owner. Init must run once to hook up the buy button. SetItemType and
 * SetItemPriceText store the values the owner reads back through GetItemType and GetPrice.
 */
using UnityEngine;
using DG.Tweening;

public class PopupShopCard : MonoBehaviour {
	public tk2dTextMesh m_itemPriceText;
	public tk2dTextMesh m_itemAmountText;
	public tk2dTextMesh m_itemName;
	public tk2dTextMesh m_itemDesc;
	protected int m_price = 0;
	protected int m_amount = 0;
	protected GameItemBooster m_type;
	public tk2dBaseSprite m_itemSprite;
	public tk2dUIItem m_buyButton;
	public System.Action<PopupShopCard> OnClickBuyButtonDelegate;
    
	private float m_itemSpriteAnimDuration = 0.2f;
	private float m_itemSpriteScaleMultiply = 1.2f;

	#region 

	public void Init() {
		this.m_buyButton.OnClick += this.OnClickedBuyButtonListener;
	}

	public void SetItemPriceText(int price) {
		this.m_price = price;
		Utils.Settk2dTextMesh (this.m_itemPriceText, price.ToString ());
	}

	public void SetItemType(GameItemBooster type) {
		this.m_type = type;
	}

	public void SetItemAmountText(int amount) {
		this.m_amount = amount;
		Utils.Settk2dTextMesh (this.m_itemAmountText, amount.ToString ());
	}

	public int GetPrice {
		get {
			return this.m_price;
		}
	}

	public int GetAmount {
		get {
			return this.m_amount;
		}
	}

	public GameItemBooster GetItemType {
		get {
			return this.m_type;
		}
	}

	/// <summary>
	/// Adds exactly one to the displayed amount on each call and rewrites the label.
	/// </summary>
	public void Buy(int amount = 1) {
		
		this.m_amount++;
		this.SetItemAmountText (this.m_amount);
	}

	protected void OnClickedBuyButtonListener() {
		// With no subscriber, a click does nothing, not even the sprite animation.
		if (this.OnClickBuyButtonDelegate != null) {

			this.PlayItemSpriteAnim ();
            
			this.OnClickBuyButtonDelegate (this);
		}
	}

	public void SetItemName(string text) {
		Utils.Settk2dTextMesh (this.m_itemName, text);
	}

	public void SetItemDescription(string text) {
		Utils.Settk2dTextMesh (this.m_itemDesc, text);
	}

	protected void PlayItemSpriteAnim() {
		this.m_itemSprite.transform.localScale = Vector3.one;

		// From() plays the tween backwards: the sprite starts at 1.2 times its size and shrinks to
		// normal scale over 0.2 seconds.
		this.m_itemSprite.transform.DOScale (Vector3.one * this.m_itemSpriteScaleMultiply, this.m_itemSpriteAnimDuration).From ();
	}
	#endregion
}
