/*
 * Opens sample popups through the PopupSystem singleton so that each popup type can be tried on
 * its own. Every method calls OpenPop with the QUEUE insert style and the FROM_CENTER animation.
 * Methods that need data cast the returned popup to its concrete class and fill it in straight
 * after opening. No method reads a result or waits for a popup to close.
 */
using UnityEngine;
using Popup;

public class PopupTesting : MonoBehaviour
{
    void PopupGameResultWin()
    {
        // The popup is cast to PopupGameResult so that SetProperty can pass a win with two stars;
        // its last two arguments are left null.
        var gameResult = Popup.PopupSystem.Instance.OpenPop(PopupType.GAME_RESULT, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupGameResult;
        gameResult.SetProperty(GameResult.WIN, MapLevelStarAchievement.STAR_2, null, null);
    }

    void PopupGameResultFailed()
    {
        Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.GAME_RESULT_FAILED, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
    }

    void PopupHeroUnlock()
    {
        // Opens five hero-unlock popups in a row and reuses one variable for them. Each OpenPop
        // call queues a separate popup, and its hero is set right after it is opened.
        PopupHeroUnlock popupHeroUnlock = null;
        popupHeroUnlock = Popup.PopupSystem.Instance.OpenPop(PopupType.HERO_UNLOCK, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupHeroUnlock;
        popupHeroUnlock.SetHeroType(Google2u.SuperheroLibrary.rowIds.POISON_LADY);

        popupHeroUnlock = Popup.PopupSystem.Instance.OpenPop(PopupType.HERO_UNLOCK, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupHeroUnlock;
        popupHeroUnlock.SetHeroType(Google2u.SuperheroLibrary.rowIds.FROZEN_ICE);

        popupHeroUnlock = Popup.PopupSystem.Instance.OpenPop(PopupType.HERO_UNLOCK, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupHeroUnlock;
        popupHeroUnlock.SetHeroType(Google2u.SuperheroLibrary.rowIds.HOT_FIRE);

        popupHeroUnlock = Popup.PopupSystem.Instance.OpenPop(PopupType.HERO_UNLOCK, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupHeroUnlock;
        popupHeroUnlock.SetHeroType(Google2u.SuperheroLibrary.rowIds.IRON_TITAN);

        popupHeroUnlock = Popup.PopupSystem.Instance.OpenPop(PopupType.HERO_UNLOCK, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupHeroUnlock;
        popupHeroUnlock.SetHeroType(Google2u.SuperheroLibrary.rowIds.SONIC_WAVE);
    }

    void PopupShop()
    {
        Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.SHOP, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
    }

    void PopupHeroes()
    {
        Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.HERO_UPGRADE, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
    }

    void PopupAlert()
    {
        // The title, the description and both button labels are set after opening, and the
        // argument after each label is null.
        PopupAlertDialog alert = Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.ALERT_DIALOG, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupAlertDialog;
        alert.SetTitle("This is title");
        alert.SetDescription("This is description");
        alert.SetMultipleButton("Button A", null, "Button B", null);
    }

    void PopupPremiumHeroAlert()
    {
        PopupPremiumHeroConfirm popup = Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.PREMIUM_HERO_CONFIRM, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER) as PopupPremiumHeroConfirm;
        popup.SetTitle("This is title");
        popup.SetDescription("This is description");
        popup.SetMultipleButton("Button A", null, "Button B", null);

        // The premium-hero popup takes the same title, description and button calls as the alert,
        // plus the hero it shows.
        popup.SetPremiumHero(Google2u.SuperheroLibrary.rowIds.CRIMSON_RAY);
    }
}
