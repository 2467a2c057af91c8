/*
 * Applies the splash-screen HUD layout when the scene starts.
 */
using UnityEngine;

using DG.Tweening;

using Popup;

public class SplashScreenController : MonoBehaviour
{
	private void Start()
	{
		GameHudController.SetSplashScreenHud();
	}
}
