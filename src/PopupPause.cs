/*
 * Pause popup shown during battle, with a music toggle, a replay button and a quit button.
 * ReadyThePop syncs the toggle with AudioManager.IsEnabled each time the popup is prepared. The
 * toggle switches background music and sound effects together and logs an analytics event. Replay
 * and quit close the popup, which also unpauses the game through the CloseThePop override, load a
 * scene, then send analytics. Every event carries the same four values: level, difficulty plus
 * one, and two boost flags.
 */
using UnityEngine;
using Popup;
using System.Collections.Generic;
using UnityEngine.Analytics;
public class PopupPause : Popup.PopupMain {
	public tk2dToggleButton m_musicButton;
	public tk2dUIItem m_replayButton;
	public tk2dUIItem m_quitButton;

	public override void Init() {
		base.Init();
		m_replayButton.OnClick += OnReplayButtonClickedListener;
		m_quitButton.OnClick += OnQuitButtonClickedListener;
		m_musicButton.OnClickedDelegate += OnMusicButtonClickListener;
	}

	public override void ReadyThePop() {
		base.ReadyThePop();
		InitMusicButtonState();
	}

	void InitMusicButtonState() {
		// The toggle is set from the audio manager's state on each showing rather than kept from
		// the previous one.
		if (AudioManager.Instance.IsEnabled()) {
			m_musicButton.ChangeButtonStateTo(tk2dToggleButton.ButtonState.ON);
		}
		else {
			m_musicButton.ChangeButtonStateTo(tk2dToggleButton.ButtonState.OFF);
		}
	}
	void OnMusicButtonClickListener(tk2dToggleButton button, tk2dToggleButton.ButtonState state) {
		if (state == tk2dToggleButton.ButtonState.ON) {
			Debug.Log("Switch Sound On");
			// Background music and effects always move together; this popup has no way to set them
			// apart.
			AudioManager.Instance.SetBGM(true);
			AudioManager.Instance.SetSFX(true);
			string event_name = "unmuteSoundFromPause";
			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("level", (int)GameController.SelectedGameMapLevel);
			// Sends the difficulty's int value plus one, so an enum value of 0 is reported as 1.
			event_params.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
			// Reports 1 when the level's power boost is above zero and 0 otherwise; the next line
			// does the same for the point boost.
			event_params.Add("isBoostHeroPower", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0);
			event_params.Add("isBoostHeroPoint", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0);
			Analytics.CustomEvent(event_name, event_params);
		}
		else {
			Debug.Log("Switch Sound Off");
			AudioManager.Instance.SetBGM(false);
			AudioManager.Instance.SetSFX(false);
			string event_name = "muteSoundFromPause";
			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("level", (int)GameController.SelectedGameMapLevel);
			event_params.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
			event_params.Add("isBoostHeroPower", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0);
			event_params.Add("isBoostHeroPoint", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0);
			Analytics.CustomEvent(event_name, event_params);
		}
	}

	protected void OnReplayButtonClickedListener() {
		CloseThePop();
		// The analytics values are read after the scene load is requested, from GameController's
		// selected level and difficulty and the LevelController instance's configuration.
		GameController.LoadScene(GameScene.RELOAD, true);
		string event_name = "replayBattleFromPause";
		Dictionary<string, object> event_params = new Dictionary<string, object>();
		event_params.Add("level", (int)GameController.SelectedGameMapLevel);
		event_params.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
		event_params.Add("isBoostHeroPower", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0);
		event_params.Add("isBoostHeroPoint", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0);
		Analytics.CustomEvent(event_name, event_params);
	}

	protected void OnQuitButtonClickedListener() {
		CloseThePop();
		// Same sequence as replay but loads the main menu, and the event name tells the two apart.
		GameController.LoadScene(GameScene.MAIN_MENU, true);
		string event_name = "quitBattleFromPause";
		Dictionary<string, object> event_params = new Dictionary<string, object>();
		event_params.Add("level", (int)GameController.SelectedGameMapLevel);
		event_params.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
		event_params.Add("isBoostHeroPower", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPower > 0) ? 1 : 0);
		event_params.Add("isBoostHeroPoint", (MonoSingleton<LevelController>.Instance.levelConfiguration.LevelBoostHeroPoint > 0) ? 1 : 0);
		Analytics.CustomEvent(event_name, event_params);
	}

	public override void CloseThePop() {
		base.CloseThePop();
		// Every close, replay and quit included, unpauses the game.
		GameController.Instance.Pause(false);
	}

}
