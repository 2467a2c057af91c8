/*
 * Booster selection before battle, with two toggleable passive boosters and a fight button.
 * OpenThePop loads the stock counts from the saved inventory before the base opening runs.
 * Clicking a booster with no stock opens the shop on its booster tab, and otherwise toggles the
 * booster. Fight closes the popup, spends one of each selected booster, sets the boost values on
 * GameController (0 when not selected) and loads the battle scene.
 */
using UnityEngine;
using Popup;
using UnityEngine.Analytics;
public class PopupSelectBooster : Popup.PopupMain {

	public tk2dUIItem m_fightButton;
	public tk2dUIItem m_passiveItem1;
	public tk2dUIItem m_passiveItem2;

	public PopupSelectBoosterItem m_passiveBoosterItem1;
	public PopupSelectBoosterItem m_passiveBoosterItem2;

	public override void Init() {
		base.Init();
		m_fightButton.OnClick += OnFightButtonClickedListener;
		m_passiveItem1.OnClickUIItem += OnPassiveItemClickedListener;
		m_passiveItem2.OnClickUIItem += OnPassiveItemClickedListener;

		m_passiveBoosterItem1.Init();
		m_passiveBoosterItem2.Init();
	}

	public override void OpenThePop() {
		// Item 1 shows the power serum stock and item 2 the gem stock.
		m_passiveBoosterItem1.InitNumber(GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number);
		m_passiveBoosterItem2.InitNumber(GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number);
		base.OpenThePop();
	}

	protected void OnFightButtonClickedListener() {
		CloseThePop();
		Debug.Log(string.Format("Power serum selected : {0}, Energy selected : {1}", m_passiveBoosterItem1.GetIsSelected, m_passiveBoosterItem2.GetIsSelected));
		if (m_passiveBoosterItem1.GetIsSelected) {
			// Selecting only previews the use; one unit is deducted here, at fight time.
			GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.POWER_SERUM, -1);
			GameController.Instance.LevelBoostHeroPower = GameController.Instance.settings.boosterHeroPowerValue;
		} else {
			GameController.Instance.LevelBoostHeroPower = 0;
		}
		if (m_passiveBoosterItem2.GetIsSelected) {
			GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(GameItemBooster.GEM, -1);
			GameController.Instance.LevelBoostHeroPoint = GameController.Instance.settings.boosterHeroPointValue;
		}
		else {
			GameController.Instance.LevelBoostHeroPoint = 0;
		}
		Debug.LogError("battle");
		GameController.LoadScene(GameScene.GAME_BATTLE, true);
	}

	protected void OnPassiveItemClickedListener(tk2dUIItem item) {
		var boosterItem = item.GetComponent<PopupSelectBoosterItem>();
		// A stock of 0 opens the shop instead of allowing a selection.
		if (!boosterItem.IsMoreThanOne) {
			var shopPopup = (PopupShopNew)Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.SHOP_NEW, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
			shopPopup.SetButtonNavigateNow(PopupShopNew.ShopTab.BOOSTER);
		}
		else {
			// Both known items toggle the same way, and any other item is ignored.
			if (item.Equals(m_passiveItem1)) {
				boosterItem.ToggleIt();
			} else if (item.Equals(m_passiveItem2)) {
				boosterItem.ToggleIt();
			}
		}
	}
}
