using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// AdMob controller - integrated with the Google Mobile Ads plugin.
/// Then, add "GoogleMobileAds.dll" into Assets/Plugins folder
/// Read also: https://developers.google.com/mobile-ads-sdk/docs/admob/unity/banner
/// </summary>
[RequireComponent(typeof(DontDestroy))] 
public class AdMobController : MonoBehaviourEx
{
    /// <summary>
    /// Wraps a BannerView so Show, Hide and Destroy do nothing until a banner has been created.
    /// </summary>
    [System.Serializable]
	public class AdMobBanner {
        public BannerView banner;
        public string adUnitId_Android = string.Empty;
        public string adUnitId_IOS = string.Empty;

        public void Show() {
            if (banner != null) banner.Show();
        }

        public void Hide() {
            if (banner != null) banner.Hide();
        }

        public void Destroy() {
            if (banner != null) banner.Destroy();
        }

        public string GetAdUnitId {
            get {
#if UNITY_IOS
                return adUnitId_IOS;
#else
                return adUnitId_Android;
#endif
            }
        }
    }

    [System.Serializable]
    public class AdMobInterstitial {
        public InterstitialAd interstitial;
        public string adUnitId_Android = string.Empty;
        public string adUnitId_IOS = string.Empty;

        /// <summary>
        /// True only when an interstitial exists, has finished loading, and the player holds some
        /// star rating on level 3 at easy difficulty. Before that, a loaded ad is still held back.
        /// </summary>
        public bool IsLoaded() {
            bool isExtraAdsCondition = false;

            // extra condition
            // player should pass level 3 before show extra ads logic
            MapLevelStarAchievement levelUnlock = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_3, MapLevelDifficulty.EASY);
            if (levelUnlock != MapLevelStarAchievement.NONE) {
                isExtraAdsCondition = true;
            }

            return interstitial != null && interstitial.IsLoaded() && isExtraAdsCondition;
        }

        public void Show() {
            if (interstitial != null) interstitial.Show();
        }

        public void Destroy() {
            if (interstitial != null) interstitial.Destroy();
        }

        public string GetAdUnitId {
            get {
#if UNITY_IOS
                return adUnitId_IOS;
#else
                return adUnitId_Android;
#endif
            }
        }
    }
	
	private static AdMobController instance;

    public AdMobBanner topBanner_MainMenu;
    public AdMobInterstitial interstitial_MainMenu;

    /// <summary>
    /// Lazy lookup: it searches the scene first, then instantiates the prefab, whose Awake assigns
    /// instance during Instantiate.
    /// </summary>
    public static AdMobController Instance
	{
		get {
			if (instance == null)
			{
				instance = (AdMobController) FindObjectOfType(typeof(AdMobController));
				if (instance == null)
				{
					AutoCreate();
				}
			}
			return instance;
		}
	}

	private static void AutoCreate()
	{
		DebugManager.Warning("Auto create AdMobController into the scene.");
		
		GameObject obj = Instantiate(Resources.Load(ResourcesConfig.PREFAB_PATH_ADMOB_CONTROLLER) as GameObject);
		obj.name = typeof(AdMobController).ToString();
	}

    /// <summary>
    /// Keeps a single controller: a later copy destroys its own GameObject, and the first one stays
    /// the instance.
    /// </summary>
    private void Awake() {
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
        } else {
            instance = this;
        }
    }

    /// <summary>
    /// Gates every load. While false, LoadAllAds and both Load methods do nothing, and
    /// CreateAdRequest returns null.
    /// </summary>
    public bool Active { get; set; }

    public void LoadAllAds() {
        if (this.Active) {
            LoadInterstitialMainMenu();
        }
    }

	private AdRequest CreateAdRequest() {
        if (this.Active) {
            return new AdRequest.Builder()
                .AddKeyword("game")
                .Build();
        }
        return null;
	}

	public void LoadTopBannerMainMenu() {
        if (this.Active) {
            // The previous banner is destroyed before a new one replaces it, so repeated calls
            // leave no older view behind.
            topBanner_MainMenu.Destroy();
            topBanner_MainMenu.banner = new BannerView(topBanner_MainMenu.GetAdUnitId, AdSize.SmartBanner, AdPosition.Top);
            topBanner_MainMenu.banner.LoadAd(CreateAdRequest());
        }
	}

	public void LoadInterstitialMainMenu() {
        if (this.Active) {
            // Each load builds a fresh InterstitialAd, so the handlers below are attached to every
            // new instance.
            interstitial_MainMenu.interstitial = new InterstitialAd(interstitial_MainMenu.GetAdUnitId);
            
            // Register for additional callback events.
            interstitial_MainMenu.interstitial.OnAdOpening += this.HandleInterstitialOpened;
            interstitial_MainMenu.interstitial.OnAdClosed += this.HandleInterstitialClosed;

            // The ad must be loaded before calling Show().
            interstitial_MainMenu.interstitial.LoadAd(CreateAdRequest());
        }
	}

	#region BannerView callback handlers

	private void HandleAdLoaded(object sender, EventArgs args)
	{
		print ("HandleAdLoaded event received.");
	}

	private void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleFailedToReceiveAd event received with message: "
		       + args.Message);
	}

	private void HandleAdOpened(object sender, EventArgs args)
	{
		print ("HandleAdOpened event received");
	}

	private void HandleAdClosing(object sender, EventArgs args)
	{
		print ("HandleAdClosing event received");
	}

	private void HandleAdClosed(object sender, EventArgs args)
	{
		print ("HandleAdClosed event received");
	}
	
	private void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print ("HandleAdLeftApplication event received");
	}
	#endregion
	
	#region Interstitial callback handlers
	
	private void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print ("HandleInterstitialLoaded event received.");
	}
	
	private void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleInterstitialFailedToLoad event received with message: "
		       + args.Message);
	}
	
	/// <summary>
	/// Pauses play while the interstitial covers the screen; HandleInterstitialClosed resumes it.
	/// </summary>
	private void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print ("HandleInterstitialOpened event received");
        GameController.Instance.Pause(true);
    }
	
	private void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print ("HandleInterstitialClosing event received");
	}
	
	private void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print ("HandleInterstitialClosed event received");

        // Steps on close: resume play, destroy the shown ad, start loading the next one so
        // IsLoaded can turn true again, then run the screen transition that ends in
        // GameController.OnLoadingFinished.
        GameController.Instance.Pause(false);
        interstitial_MainMenu.Destroy();

        // load another interstitial ads
        this.LoadInterstitialMainMenu();

        // open transition for interstitial ads
        ScreenTransitionSystem.Instance.Open(1f, GameController.Instance.OnLoadingFinished);
    }
	
	private void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print ("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
