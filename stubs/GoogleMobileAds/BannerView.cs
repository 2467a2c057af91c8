// Stand-in for the ad SDK (GoogleMobileAds): banners, which keep their shown state.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		readonly string name;

		AdSize(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;
		bool loaded;
		bool shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		// A banner appears as soon as it has loaded.
		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Show();
		}

		public void Show()
		{
			if (loaded && !shown)
			{
				shown = true;
				Console.WriteLine("Ad: banner " + adUnitId + " (" + size + ") shows at " + position);
			}
		}

		public void Hide()
		{
			shown = false;
		}

		public void Destroy()
		{
			loaded = false;
			shown = false;
		}
	}
}
