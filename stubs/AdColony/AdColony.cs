// Stand-in for the AdColony video-ad network behind the game's AdColonyController: a zone's ad is ready once configured, plays when shown and finishes one frame later.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	/// <summary>Raised with the zone id when a video ad has finished playing.</summary>
	public static event Action<string> OnVideoFinished;

	static List<string> zones = new List<string>();
	static string playingZone;

	static AdColony()
	{
		EngineLoop.InputUpdate += FinishPlaying;
		EngineLoop.WorldReset += () =>
		{
			zones = new List<string>();
			playingZone = null;
			OnVideoFinished = null;
		};
	}

	public static void Configure(string appId, params string[] zoneIds)
	{
		zones = new List<string>(zoneIds);
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return zones.Contains(zoneId) && playingZone == null;
	}

	public static bool ShowVideoAd(string zoneId)
	{
		if (!IsVideoAvailable(zoneId))
		{
			return false;
		}
		playingZone = zoneId;
		Console.WriteLine("Ad: video ad in zone " + zoneId + " plays");
		return true;
	}

	// Runs first thing in every frame, so a video shown during a frame finishes in the next one.
	static void FinishPlaying()
	{
		if (playingZone == null)
		{
			return;
		}
		string zone = playingZone;
		playingZone = null;
		Console.WriteLine("Ad: video ad in zone " + zone + " finished");
		if (OnVideoFinished != null)
		{
			OnVideoFinished(zone);
		}
	}
}
