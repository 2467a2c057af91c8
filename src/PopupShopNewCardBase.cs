/*
 * Base for shop cards: holds the icon, title, description and price widgets, a tag chosen by the
 * owner and an optional billing product. It forwards buy button clicks to OnClickBuyDelegate,
 * passing the card itself.
 */
using UnityEngine;
using System;
using VoxelBusters.NativePlugins;


public class PopupShopNewCardBase : MonoBehaviour {

	public tk2dBaseSprite m_heroIcon;
	public tk2dTextMesh m_heroTitle;
	public System.Action<PopupShopNewCardBase> OnClickBuyDelegate;
	public tk2dTextMesh m_descText;
	public tk2dUISpriteAdv m_coinObj;
	public tk2dUIItem m_buyButton;
	/// <summary>
	/// Init resets this to 0, so SetTag must come after Init.
	/// </summary>
	public int m_tag;
	
	private BillingProduct billingProduct;
	
	public virtual void Init() {
		m_tag = 0;
		// Each Init call adds another subscription, and with it another delegate call per click.
		m_buyButton.OnClick += OnClickBuyListener;
	}
	
	public virtual void SetTag(int tag) {
		m_tag = tag;
	}
	
	public int GetTag {
		get { return m_tag; }
	}
	
	public void SetBillingProduct(BillingProduct b) {
		billingProduct = b;
	}

	public BillingProduct GetBillingProduct {
		get { return billingProduct; }
	}
	
	private void OnClickBuyListener() {
		if(OnClickBuyDelegate != null) {
			OnClickBuyDelegate(this);
		}
	}
	
	public virtual void SetDescription(string desc) {
		Utils.Settk2dTextMesh(m_descText, desc);
	}
	
	public virtual void SetHeroIcon(string spriteName) {
		m_heroIcon.SetSprite(spriteName);
	}

	public virtual void SetUnlockCoin(int coin) {
		m_coinObj.SetText(coin.ToString());
	}
	
	public virtual void SetTitle(string title) {
		Utils.Settk2dTextMesh(m_heroTitle, title);
	}
}
