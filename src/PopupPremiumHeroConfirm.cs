/*
 * Alert dialog that shows a premium hero's icon and overrides the base button setup.
 */
using UnityEngine;
using Google2u;
using System;

using Popup;

public class PopupPremiumHeroConfirm : PopupAlertDialog {
	public tk2dBaseSprite m_premiumHero;

	public override void ReadyThePop ()
	{
		base.ReadyThePop ();
		base.SetMultipleButton("", null, "", null);
	}

	public void SetPremiumHero(SuperheroLibrary.rowIds heroType) {
		m_premiumHero.SetSprite(GameUtils.GetHeroSpriteIconNameByType(heroType));
	}

	/// <summary>
	/// Empty override, so calling SetSingleButton on this dialog changes nothing.
	/// </summary>
	public override void SetSingleButton(string text, Action onClick)
	{
	}
}
