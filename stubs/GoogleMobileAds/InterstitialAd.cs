// Stand-in for the ad SDK (GoogleMobileAds): interstitials. One loads at once; Show raises opening, then closed one frame later.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;

		// Ads on screen; each closes at the start of the frame after it was shown.
		static readonly List<InterstitialAd> showing = new List<InterstitialAd>();

		static InterstitialAd()
		{
			EngineLoop.InputUpdate += CloseShown;
			EngineLoop.WorldReset += showing.Clear;
		}

		static void CloseShown()
		{
			InterstitialAd[] closing = showing.ToArray();
			showing.Clear();
			foreach (InterstitialAd ad in closing)
			{
				Console.WriteLine("Ad: interstitial " + ad.adUnitId + " closed");
				if (ad.OnAdClosed != null)
				{
					ad.OnAdClosed(ad, EventArgs.Empty);
				}
			}
		}

		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			// An interstitial shows once; a new one must be loaded for the next show.
			loaded = false;
			Console.WriteLine("Ad: interstitial " + adUnitId + " shows");
			showing.Add(this);
			if (OnAdOpening != null)
			{
				OnAdOpening(this, EventArgs.Empty);
			}
		}

		public void Destroy()
		{
			loaded = false;
			showing.Remove(this);
		}
	}
}
