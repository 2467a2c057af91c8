/*
 * Static helpers that restart the bank, resource, booster and alert HUD managers and switch HUD
 * objects on or off. Both SetupByLevel and the game controller's Initialize call Restart.
 */
using UnityEngine;

public class GameHudController
{
	public GameHudController()
	{
		
	}
	
	public static void Restart()
	{
		BankUIManager.Instance.Restart();
        IngameResourceHudManager.Instance.Restart();
        IngameBoosterHudManager.Instance.Restart();
        IngameAlertHudManager.Instance.Restart();
	}

    public static void EnabledIngameHud(bool v)
    {
        BankUIManager.Instance.gameObject.SetActive(false);
        IngameResourceHudManager.Instance.gameObject.SetActive(v);
        IngameBoosterHudManager.Instance.gameObject.SetActive(v);
    }

    /// <summary>
    /// Hides the bank, resource and booster HUDs. The alert HUD keeps its current state.
    /// </summary>
    public static void SetSplashScreenHud()
    {
        BankUIManager.Instance.gameObject.SetActive(false);
        IngameResourceHudManager.Instance.gameObject.SetActive(false);
        IngameBoosterHudManager.Instance.gameObject.SetActive(false);
    }
}
