/*
 * Offers a failed level a choice between replaying and returning to the main menu. The game is
 * paused from ReadyThePop, which PopupSystem.OpenPop calls even when it only queues the popup,
 * until TerminatePop. Each button closes the popup and runs the action set by
 * SetButtonClickListener. When that action is null, it reloads the scene or loads the main menu
 * instead, then sends an analytics event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PopupGameResultFailed : Popup.PopupMain
{
    public tk2dUIItem m_replayButton;
    public tk2dUIItem m_mainMenuButton;

    protected Action OnReplayButtonClickedDelegate;
    protected Action OnMainMenuButtonClickedDelegate;

    public override void Init()
    {
        base.Init();
        
        // Hiding the inherited close button leaves the two buttons as the only way out.
        m_closeButton.gameObject.SetActive(false);

        m_replayButton.OnClick += OnClickedReplayButtonListener;
        m_mainMenuButton.OnClick += OnClickedMainMenuButtonListener;
    }

    public override void ReadyThePop()
    {
        base.ReadyThePop();
        GameController.Instance.Pause(true);
    }

    public override void TerminatePop()
    {
        base.TerminatePop();
        GameController.Instance.Pause(false);
    }

    protected void OnClickedReplayButtonListener()
    {
        CloseThePop();

        if(OnReplayButtonClickedDelegate != null)
        {
            OnReplayButtonClickedDelegate();
        }
        else
        {
            GameController.LoadScene(GameScene.RELOAD);
        }

        // The event carries the level, the difficulty as its enum value plus one, and 1 or 0 for
        // each boost whose level value is above 0.
        string eventName = "replayFailedLevel";
        Dictionary<string, object> customEventDictionary = new Dictionary<string, object>();
        customEventDictionary.Add("level", (int)GameController.SelectedGameMapLevel);
        customEventDictionary.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
        customEventDictionary.Add("isBoostHeroPower", LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0);
        customEventDictionary.Add("isBoostHeroPoint", LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0);
        Analytics.CustomEvent(eventName, customEventDictionary);
    }

    protected void OnClickedMainMenuButtonListener()
    {
        CloseThePop();

        if(OnMainMenuButtonClickedDelegate != null)
        {
            OnMainMenuButtonClickedDelegate();
        }
        else
        {
            GameController.LoadScene(GameScene.MAIN_MENU);
        }

        // Same fields as the replay event, under a different event name.
        string eventName = "returnToMainMenu";
        Dictionary<string, object> customEventDictionary = new Dictionary<string, object>();
        customEventDictionary.Add("level", (int)GameController.SelectedGameMapLevel);
        customEventDictionary.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
        customEventDictionary.Add("isBoostHeroPower", LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0);
        customEventDictionary.Add("isBoostHeroPoint", LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0);
        Analytics.CustomEvent(eventName, customEventDictionary);
    }

    /// <summary>
    /// A null argument keeps that button's default scene load, and each call replaces both actions.
    /// </summary>
    public void SetButtonClickListener(System.Action replayButton, System.Action mainmenuButton)
    {
        OnReplayButtonClickedDelegate = replayButton;
        OnMainMenuButtonClickedDelegate = mainmenuButton;
    }
}
