using System;

namespace Popup
{
    public enum PopupType
    {
        CREDITS,
        LEVEL_SELECTION,
        SETTINGS,
        PAUSE,
        GAME_RESULT,
        GAME_RESULT_FAILED,
        HERO_UNLOCK,
        SHOP,
        SHOP_NEW,
        HERO_UPGRADE,
        ALERT_DIALOG,
        PREMIUM_HERO_CONFIRM,
        VILLAIN_INFO,
        SELECT_BOOSTER,
        VILLAIN_INTRODUCTION
    }

    public enum PopupAnimWindowStyle
    {
        FROM_TOP,
        FROM_CENTER
    }

    public enum PopupInsertWindowStyle
    {
        DIRECT,
        QUEUE,
        /// <summary>
        /// RIGHT_AFTER_THIS goes ahead of queued popups but waits for the current one; DIRECT shows
        /// at once and QUEUE waits its turn.
        /// </summary>
        RIGHT_AFTER_THIS
    }

    public interface IPopupBase
    {
        void Init();
        void ReadyThePop();
        void OpenThePop();
        void CloseThePop();
        /// <summary>
        /// Skips the close animation.
        /// </summary>
        void CloseThePopImmediately();
        void DestroyThePop();
        void HideThePop();
        void TerminatePop();
        void OnShowActivePop();
        /// <summary>
        /// The callback runs once hiding finishes, so callers chain the next step there.
        /// </summary>
        void OnHidePop(Action onCompletedHideThePop);
        void OnAppearingDone();
        bool IsActive();
        bool IsUsing();
        void SetPopupAnimWindowStyle(PopupAnimWindowStyle style);
    }
 
}
