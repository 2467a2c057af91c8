/*
 * Shows a hero's sprite with a recruit button that, when input is allowed, opens the shop on its
 * heroes tab, inserted after this popup, and then closes this popup.
 */
using UnityEngine;
using Popup;

public class PopupHeroUnlock : PopupMain
{
	public tk2dBaseSprite m_heroSprite;
	public tk2dUIItem _recruitNowButton;

	public void SetHeroType(Google2u.SuperheroLibrary.rowIds type)
	{
		string spriteName = GameUtils.GetHeroSpriteNameByType (type);
		m_heroSprite.SetSprite (spriteName);
	}

	public override void Init ()
	{
		base.Init ();
		_recruitNowButton.OnClick += OnRecruitNowButtonClickListener;
	}

	protected void OnRecruitNowButtonClickListener()
	{
		if(IsInputAllow())
		{
			PopupShopNew popup = (PopupShopNew)PopupSystem.Instance.OpenPop(PopupType.SHOP_NEW, PopupInsertWindowStyle.RIGHT_AFTER_THIS, PopupAnimWindowStyle.FROM_CENTER);
			popup.SetButtonNavigateNow(PopupShopNew.ShopTab.HEROES);
			CloseThePop();
		}
	}
}
