/*
 * Defines the popup kinds, the lifecycle every popup implements, a default popup that animates in
 * and out with DOTween, and a component that turns a PopupType into a popup instance.
 * PopupPrefabManager hands back a pooled instance that is not in use, or else instantiates the
 * registered Resources prefab, calls Init once and pools it. A PopupMain is reserved by
 * ReadyThePop and tweened in by OpenThePop. It is released by TerminatePop, which notifies
 * PopupSystem, deactivates the object and clears the in-use flag so the pool can hand it out
 * again.
 */
using DG.Tweening;
using UnityEngine;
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

    /// <summary>
    /// PopupMain reads this when animating m_popMain: FROM_TOP slides it along y by
    /// ScreenManager.Height, and FROM_CENTER scales it from zero.
    /// </summary>
    public enum PopupAnimWindowStyle
    {
        FROM_TOP,
        FROM_CENTER
    }

    public enum PopupInsertWindowStyle
    {
        DIRECT,
        QUEUE,
        RIGHT_AFTER_THIS
    }

    public interface IPopupBase
    {
        void Init();
        void ReadyThePop();
        void OpenThePop();
        void CloseThePop();
        void CloseThePopImmediately();
        void DestroyThePop();
        void HideThePop();
        void TerminatePop();
        void OnShowActivePop();
        void OnHidePop(Action onCompletedHideThePop);
        void OnAppearingDone();
        bool IsActive();
        bool IsUsing();
        void SetPopupAnimWindowStyle(PopupAnimWindowStyle style);
    }

    /// <summary>
    /// Popup Prefab.
    /// </summary>
    [Serializable]
    public class PopupPrefab
    {
        /// <summary>
        /// Registry entries have a null m_popupBase and a Resources path; pool entries hold a live
        /// instance and an empty path.
        /// </summary>
        public PopupBase m_popupBase;
        public PopupType m_popupType;
        public string m_prefabUri;
        /// <summary>
        /// Compared in GetFromPoolingList with the number of pooled instances of the same type;
        /// every registered type uses 1.
        /// </summary>
        public int m_minPoolingAmount = 1;

        public PopupPrefab(PopupBase b, PopupType t, int minPoolingAmount, string prefabUri)
        {
            m_popupBase = b;
            m_popupType = t;
            m_minPoolingAmount = minPoolingAmount;
            m_prefabUri = prefabUri;
        }
    }

    /// <summary>
    /// Holds the fields shared by popups; every member is abstract, so a subclass such as PopupMain
    /// supplies the behaviour.
    /// </summary>
    public abstract class PopupBase : MonoBehaviour, IPopupBase
    {
        public tk2dBaseSprite m_popBlackBg;
        public GameObject m_popMain;
        /// <summary>
        /// True while an open, close or hide tween runs; IsInputAllow uses it to ignore the close
        /// button during animation.
        /// </summary>
        protected bool m_isAnimating = false;
        /// <summary>
        /// Set by ReadyThePop and cleared only at the end of TerminatePop. While it is true the
        /// pool skips this instance, and hiding alone does not clear it.
        /// </summary>
        protected bool m_isUsing = false;

        public tk2dUIItem m_closeButton;

        protected PopupAnimWindowStyle m_popAnimWindowStyle = PopupAnimWindowStyle.FROM_CENTER;
        protected float m_popupAnimDuration = 0.5f;

        /// <summary>
        /// Black at alpha 100/255, about 0.39. OpenThePop resets the backdrop to this each time
        /// because closing fades it to alpha 0.
        /// </summary>
        protected Color m_blackBgColor = new Color(0f, 0f, 0f, 100f / 255f);

        public abstract void Init();

        public abstract void ReadyThePop();
        public abstract void OpenThePop();
        public abstract void CloseThePop();

        public abstract void CloseThePopImmediately();
        public abstract void DestroyThePop();
        public abstract void HideThePop();
        public abstract void TerminatePop();
        public abstract void OnShowActivePop();
        public abstract void OnHidePop(Action onCompletedHideThePop);

        public abstract void OnAppearingDone();

        public abstract bool IsActive();
        public abstract bool IsUsing();

        public abstract void SetPopupAnimWindowStyle(PopupAnimWindowStyle style);
    }

    /// <summary>
    /// Popup main.
    /// </summary>
    public class PopupMain : PopupBase
    {

        public override void Init()
        {
            // Runs only when PopupPrefabManager first instantiates the popup and not when the pool
            // reuses it, so the handler is subscribed once per instance.
            m_closeButton.OnClick += OnCloseButtonClickListener;
        }

        public override void ReadyThePop()
        {
            // Keeps the popup hidden while it is reserved; the flag stops the pool from handing it
            // out before it opens.
            this.gameObject.SetActive(false);

            m_isUsing = true;
        }

        public override void OpenThePop()
        {
            // Reset first because a previous close left m_popMain scaled to zero or moved up off
            // screen. The From() tweens below then animate back to these values.
            m_popMain.transform.localPosition = Vector3.zero;
            m_popMain.transform.localScale = Vector3.one;
            if (m_popBlackBg != null)
            {
                m_popBlackBg.color = m_blackBgColor;
            }
            m_isAnimating = true;
            this.gameObject.SetActive(true);
            OnShowActivePop();

            switch (m_popAnimWindowStyle)
            {
                case PopupAnimWindowStyle.FROM_TOP:
                    print(ScreenManager.Height);
                    // From() starts at the offset and ends at the reset position. SetUpdate(true)
                    // runs on unscaled time, so the tween still plays when Time.timeScale is zero.
                    // OnAppearingDone then clears m_isAnimating and re-enables input.
                    m_popMain.transform.DOLocalMove(Vector3.up * ScreenManager.Height, m_popupAnimDuration).From().SetEase(Ease.OutBack).SetUpdate(true).OnComplete(OnAppearingDone);
                    break;
                case PopupAnimWindowStyle.FROM_CENTER:
                    m_popMain.transform.DOScale(Vector3.zero, m_popupAnimDuration).From().SetEase(Ease.OutBack).SetUpdate(true).OnComplete(OnAppearingDone);
                    break;

            }

            if (m_popBlackBg != null)
            {

                // The backdrop fades in from alpha 0 to the colour set above.
                Color to = m_popBlackBg.color; to.a = 0.0f;
                DOTween.To(() => m_popBlackBg.color, x => m_popBlackBg.color = x, to, m_popupAnimDuration).From().SetUpdate(true);
            }
        }

        public override void CloseThePop()
        {
            DestroyThePop();
        }

        /// <summary>
        /// Skips the outro tween and releases the popup at once.
        /// </summary>
        public override void CloseThePopImmediately()
        {
            TerminatePop();
        }

        public override void DestroyThePop()
        {
            // Blocks the close button during the outro so repeated clicks cannot start it twice.
            // TerminatePop runs when the m_popMain tween completes.
            m_isAnimating = true;
            switch (m_popAnimWindowStyle)
            {
                case PopupAnimWindowStyle.FROM_TOP:
                    m_popMain.transform.DOLocalMove(Vector3.up * ScreenManager.Height, m_popupAnimDuration).SetEase(Ease.InBack).SetUpdate(true).OnComplete(TerminatePop);
                    break;
                case PopupAnimWindowStyle.FROM_CENTER:
                    m_popMain.transform.DOScale(Vector3.zero, m_popupAnimDuration).SetEase(Ease.InBack).SetUpdate(true).OnComplete(TerminatePop);
                    break;

            }

            if (m_popBlackBg != null)
            {
                Color to = m_popBlackBg.color; to.a = 0.0f;
                DOTween.To(() => m_popBlackBg.color, x => m_popBlackBg.color = x, to, m_popupAnimDuration).SetUpdate(true);
            }
        }

        public override void HideThePop()
        {
            // Leaves m_isUsing untouched, so a popup that is only hidden, as by OnHidePop, stays
            // reserved and the pool does not hand it out.
            m_isAnimating = false;
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// m_isUsing is cleared last, so any pool lookup made while CheckNextPop runs still skips
        /// this instance.
        /// </summary>
        public override void TerminatePop()
        {
            // Remove pop from list
            PopupSystem.Instance.RemovePopFromList(this);
            // To check whether need to run next() waiting queue
            PopupSystem.Instance.CheckNextPop();
            // Hide Pop
            HideThePop();

            m_isUsing = false;
        }

        public override void OnShowActivePop()
        {
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// Like DestroyThePop, but it ends in HideThePop, so the popup stays registered and
        /// reserved. The callback is attached to the backdrop fade, so it never runs when
        /// m_popBlackBg is null.
        /// </summary>
        public override void OnHidePop(Action onCompletedHideThePop)
        {
            m_isAnimating = true;
            switch (m_popAnimWindowStyle)
            {
                case PopupAnimWindowStyle.FROM_TOP:
                    m_popMain.transform.DOLocalMove(Vector3.up * ScreenManager.Height, m_popupAnimDuration).SetEase(Ease.InBack).SetUpdate(true).OnComplete(HideThePop);
                    break;
                case PopupAnimWindowStyle.FROM_CENTER:
                    m_popMain.transform.DOScale(Vector3.zero, m_popupAnimDuration).SetEase(Ease.InBack).SetUpdate(true).OnComplete(HideThePop);
                    break;
            }

            if (m_popBlackBg != null)
            {
                Color to = m_popBlackBg.color; to.a = 0.0f;
                Tween tween = DOTween.To(() => m_popBlackBg.color, x => m_popBlackBg.color = x, to, m_popupAnimDuration).SetUpdate(true);
                if (onCompletedHideThePop != null)
                {
                    tween.OnComplete(() =>
                    {
                        onCompletedHideThePop();
                    });
                }
            }
        }

		/// <summary>
		/// Completion handler of the intro tween; it re-enables the close button.
		/// </summary>
		public override void OnAppearingDone()
		{
			m_isAnimating = false;
		}

		public override bool IsActive()
		{
			// activeSelf ignores whether a parent object is inactive.
			return gameObject.activeSelf;
		}

		public override void SetPopupAnimWindowStyle(PopupAnimWindowStyle style)
		{
			m_popAnimWindowStyle = style;
		}

		/// <summary>
		/// Subclasses can override this to add their own conditions for accepting input.
		/// </summary>
		protected virtual bool IsInputAllow()
		{
			return !m_isAnimating;
		}

		/// <summary>
		/// Clicks during open or close tweens are ignored; otherwise the animated close plays.
		/// </summary>
		protected virtual void OnCloseButtonClickListener()
		{
			if (IsInputAllow())
			{
				CloseThePop();
			}
		}

		public override bool IsUsing()
		{
			return m_isUsing;
		}
    }

    /// <summary>
    /// Popup Prefab manager.
    /// </summary>
    public class PopupPrefabManager : MonoBehaviour
    {

        /// <summary>
        /// Registry filled by Init: one entry per type, mapping it to a Resources path and a
        /// minimum pool size.
        /// </summary>
        private System.Collections.Generic.List<PopupPrefab> m_popupPrefabList;
        /// <summary>
        /// Holds every instance created by GetPopupBaseByType, whether in use or free.
        /// </summary>
        protected System.Collections.Generic.List<PopupPrefab> m_popupPoolingList;

        protected System.Collections.Generic.List<PopupPrefab> PopupPoolingList
        {
            get
            {
                // Created on first access, so lookups work before anything has been pooled.
                if (m_popupPoolingList == null)
                {
                    m_popupPoolingList = new System.Collections.Generic.List<PopupPrefab>();
                }
                return m_popupPoolingList;
            }
        }

        protected void Init()
        {
            m_popupPrefabList = new System.Collections.Generic.List<PopupPrefab>();
            m_popupPrefabList.Clear();
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.CREDITS, 1, "Prefabs/Popup/PopupCredits"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.LEVEL_SELECTION, 1, "Prefabs/Popup/PopupLevelSelection"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.SETTINGS, 1, "Prefabs/Popup/PopupSettings"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.PAUSE, 1, "Prefabs/Popup/PopupPause"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.GAME_RESULT, 1, "Prefabs/Popup/PopupGameResult"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.GAME_RESULT_FAILED, 1, "Prefabs/Popup/PopupGameResultFailed"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.HERO_UNLOCK, 1, "Prefabs/Popup/PopupHeroUnlock"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.SHOP, 1, "Prefabs/Popup/PopupShop"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.SHOP_NEW, 1, "Prefabs/Popup/PopupShopNew"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.HERO_UPGRADE, 1, "Prefabs/Popup/PopupHeroUpgrade"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.ALERT_DIALOG, 1, "Prefabs/Popup/PopupAlert"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.PREMIUM_HERO_CONFIRM, 1, "Prefabs/Popup/PopupPremiumHeroConfirm"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.VILLAIN_INFO, 1, "Prefabs/Popup/PopupVillainInfo"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.SELECT_BOOSTER, 1, "Prefabs/Popup/PopupSelectBooster"));
            m_popupPrefabList.Add(new PopupPrefab(null, PopupType.VILLAIN_INTRODUCTION, 1, "Prefabs/Popup/PopupVillainIntroduction"));
        }

        void Awake()
        {
            // Init rebuilds the registry from scratch; DontDestroyOnLoad keeps this manager across
            // scene loads.
            Init();
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// A free pooled instance is returned first. Otherwise the first registry entry of this
        /// type is loaded from Resources, initialised and pooled. A type with no entry returns
        /// null. The new instance has m_isUsing false until ReadyThePop, so a second call before
        /// then returns the same instance.
        /// </summary>
        public PopupBase GetPopupBaseByType(PopupType type)
        {
            PopupBase pooledPopup = GetFromPoolingList(type);
            if (pooledPopup != null)
            {
                return pooledPopup;
            }

            foreach (PopupPrefab popupPrefab in m_popupPrefabList)
            {
                if (popupPrefab.m_popupType.Equals(type))
                {
                    GameObject popupObject = Instantiate(Resources.Load(popupPrefab.m_prefabUri)) as GameObject;
                    PopupBase popupBase = popupObject.GetComponent<PopupBase>();
                    popupBase.Init();
                    PopupPoolingList.Add(new PopupPrefab(popupBase, type, popupPrefab.m_minPoolingAmount, string.Empty));
                    return popupBase;
                }
            }
            return null;
        }

        /// <summary>
        /// count is the number of pooled instances of this type, free or not, and the first free
        /// one is returned only when count reaches the entry's m_minPoolingAmount. With a minimum
        /// of 2 and one free pooled instance, count 1 is below 2, so null comes back and
        /// GetPopupBaseByType instantiates a second. With the registered minimum of 1, any free
        /// instance is returned.
        /// </summary>
        protected PopupBase GetFromPoolingList(PopupType type)
        {
            int count = 0;
            // Count duplicate popup object
            foreach (var pooled in PopupPoolingList)
            {
                if (pooled.m_popupType.Equals(type))
                {
                    count++;
                }
            }
            // Check how many duplicated popup loaded in the objectloader
            foreach (var pooled in PopupPoolingList)
            {
                if (pooled.m_popupType.Equals(type))
                {
                    // Confirm this pop already terminated
                    if (pooled.m_popupBase.IsUsing())
                        continue;

                    if (count < pooled.m_minPoolingAmount)
                    {
                        return null;
                    }
                    else
                    {
                        return pooled.m_popupBase;
                    }
                }
            }
            return null;
        }
    }

}
