/*
 * Wires the main-menu buttons to their popups, hides the in-game HUD and switches the background
 * music when the scene starts. The villain popup uses DIRECT insertion, while the settings, hero
 * and shop popups are queued.
 */
using UnityEngine;

using DG.Tweening;

using Popup; //POPUP

/// <summary>
/// Main menu controller.
/// This class used to control the gameplay logic background and global main menu control
/// </summary>
public class MainMenuController : MonoBehaviour {

	public tk2dUIItem m_settingsButton;

	public tk2dUIItem m_heroButton;

	public tk2dUIItem m_shopButton;

	public tk2dUIItem m_villianButton;

	public tk2dUIItem m_AchievementButton;

	// animation setting section
	protected float m_duration = 0.8f;

	protected float m_sizeMultiplyTo = 1.2f;

	private void Start()
	{
		m_settingsButton.OnClick += OnSettingsButtonClickListener;
		m_heroButton.OnClick += OnHeroButtonClickListener;
		m_shopButton.OnClick += OnShopButtonClickListener;
		m_villianButton.OnClick += OnVillianInfoButtonClickListener;
		m_AchievementButton.OnClick += OnAchievementButtonClickListener;

		// Each pulse grows to 1.03x over 1 s and shrinks back, looping forever.
		m_heroButton.transform.DOScale(Vector3.one * 1.03f, 1.0f).SetLoops(-1, LoopType.Yoyo);
		m_shopButton.transform.DOScale(Vector3.one * 1.03f, 1.0f).SetLoops(-1, LoopType.Yoyo);
		m_villianButton.transform.DOScale(Vector3.one * 1.03f, 1.0f).SetLoops(-1, LoopType.Yoyo);
		
		GameHudController.EnabledIngameHud(false);

		AudioManager.Instance.ChangeBGM(Music.MUSIC_1); 
	}
	
	private void OnSettingsButtonClickListener()
	{
		PopupSystem.Instance.OpenPop(PopupType.SETTINGS, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
	}

	private void OnHeroButtonClickListener()
	{
		PopupSystem.Instance.OpenPop(PopupType.HERO_UPGRADE, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
	}

	private void OnShopButtonClickListener()
	{
		PopupSystem.Instance.OpenPop(PopupType.SHOP_NEW, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
	}

	private void OnVillianInfoButtonClickListener()
	{
		PopupSystem.Instance.OpenPop(PopupType.VILLAIN_INFO, PopupInsertWindowStyle.DIRECT, PopupAnimWindowStyle.FROM_CENTER);
	}

	private void OnAchievementButtonClickListener()
	{
		GameController.Instance.ShowGoogleAchievements();
	}

	/// <summary>
	/// Clears every PlayerPrefs key, then quits the application.
	/// </summary>
	private void ResetGameSave()
	{
		PlayerPrefs.DeleteAll();
		Application.Quit();
	}
}
