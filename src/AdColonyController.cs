using UnityEngine;

/// <summary>
/// AdColony controller - plays a video ad from a zone when a scene opens. While an ad plays, the
/// screen stays closed; when it finishes, the screen transition opens and ends in
/// GameController.OnLoadingFinished, as after an AdMob interstitial.
/// </summary>
[RequireComponent(typeof(DontDestroy))]
public class AdColonyController : MonoBehaviourEx
{
	public enum AdColonyZoneType
	{
		LoadingZone
	}

	private static AdColonyController instance;

	public string appId_Android = string.Empty;
	public string zoneId_LoadingZone = string.Empty;

	/// <summary>
	/// Lazy lookup: it searches the scene first, then instantiates the prefab, whose Awake assigns
	/// instance during Instantiate.
	/// </summary>
	public static AdColonyController Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (AdColonyController)FindObjectOfType(typeof(AdColonyController));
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
		DebugManager.Warning("Auto create AdColonyController into the scene.");

		GameObject obj = Instantiate(Resources.Load(ResourcesConfig.PREFAB_PATH_ADCOLONY_CONTROLLER) as GameObject);
		obj.name = typeof(AdColonyController).ToString();
	}

	/// <summary>
	/// Keeps a single controller: a later copy destroys its own GameObject, and the first one stays
	/// the instance.
	/// </summary>
	private void Awake()
	{
		if (instance != null)
		{
			Destroy(this.gameObject);
		}
		else
		{
			instance = this;
		}
	}

	/// <summary>
	/// Gates the ads. While false, Initialize does nothing and Show plays no ad.
	/// </summary>
	public bool Active { get; set; }

	public void Initialize()
	{
		if (this.Active)
		{
			AdColony.Configure(appId_Android, zoneId_LoadingZone);
			AdColony.OnVideoFinished += this.HandleVideoFinished;
		}
	}

	/// <summary>
	/// Returns true when an ad starts playing; the caller then leaves opening the screen to the
	/// finished handler.
	/// </summary>
	public bool Show(AdColonyZoneType zoneType)
	{
		return this.Active && AdColony.ShowVideoAd(GetZoneId(zoneType));
	}

	private string GetZoneId(AdColonyZoneType zoneType)
	{
		switch (zoneType)
		{
			case AdColonyZoneType.LoadingZone:
			default:
				return zoneId_LoadingZone;
		}
	}

	private void HandleVideoFinished(string zoneId)
	{
		print("HandleVideoFinished event received for zone " + zoneId);

		// open transition for video ads
		ScreenTransitionSystem.Instance.Open(1f, GameController.Instance.OnLoadingFinished);
	}
}
