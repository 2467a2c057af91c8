/*
 * Settings popup with a sound toggle, a credits button and a sign-out button for the platform game
 * service. Init wires the three buttons and hides the sign-out button. Each ReadyThePop then syncs
 * the toggle with the audio state and shows the sign-out button only for an authenticated local
 * user. Opening the popup and each toggle change are reported to Unity Analytics.
 */
using System.Collections.Generic;
using Popup;
using tk2dRuntime.TileMap;
using UnityEngine;
using UnityEngine.Analytics;

public class PopupSettings : PopupMain
{
	public tk2dToggleButton m_musicButton;
	public tk2dUIItem m_creditsButton;
	public tk2dUIItem m_androidLoginButton;

	public override void Init()
	{
		base.Init();
		this.m_creditsButton.OnClick += OnCreditsButtonClickListener;
		this.m_musicButton.OnClickedDelegate += OnMusicButtonClickListener;
		m_androidLoginButton.OnClick += OnAndroidLoginClickListener;
		// Disable button by default
		m_androidLoginButton.gameObject.SetActive (false);
	}

	public override void ReadyThePop()
	{
		base.ReadyThePop();
		this.InitMusicButtonState();

		// When game services are unavailable, the button keeps its previous visibility: hidden
		// after Init or after a successful sign-out.
		if (NPBinding.GameServices.IsAvailable()) {
			if (NPBinding.GameServices.LocalUser.IsAuthenticated) {
				// can enable login button
				m_androidLoginButton.gameObject.SetActive (true);
			}
			else {
				// disable login button
				m_androidLoginButton.gameObject.SetActive (false);
			}
		}

	}

	public override void OpenThePop()
	{
		base.OpenThePop();
        
        Analytics.CustomEvent("openSettings", new Dictionary<string, object>());
	}

	/// <summary>
	/// Only sets the toggle's displayed state from AudioManager; the audio settings themselves
	/// change in the click handler.
	/// </summary>
	private void InitMusicButtonState() {
		if(AudioManager.Instance.IsEnabled()){ m_musicButton.ChangeButtonStateTo(tk2dToggleButton.ButtonState.ON); }
		else{
			m_musicButton.ChangeButtonStateTo(tk2dToggleButton.ButtonState.OFF);
		}
	}

	private void OnMusicButtonClickListener(tk2dToggleButton button, tk2dToggleButton.ButtonState state) {
		// One toggle drives background music and sound effects together, and each change is logged
		// as a mute or unmute event.
		if(state == tk2dToggleButton.ButtonState.ON) 
        {
			Debug.Log("Switch Sound On");
			AudioManager.Instance.SetBGM(true);
			AudioManager.Instance.SetSFX(true);
		    Analytics.CustomEvent("unmuteSoundSettings", new Dictionary<string, object>());
		}
		else 
        {
			Debug.Log("Switch Sound Off");
			AudioManager.Instance.SetBGM(false);
			AudioManager.Instance.SetSFX(false);	
		    Analytics.CustomEvent("muteSoundSettings", new Dictionary<string, object>());
		}
	}

	private void OnCreditsButtonClickListener() {
		// The credits popup opens only while the base popup allows input.
		if(IsInputAllow()){
			PopupSystem.Instance.OpenPop(PopupType.CREDITS,PopupInsertWindowStyle.DIRECT,PopupAnimWindowStyle.FROM_CENTER);
		}		
	}

	private void OnAndroidLoginClickListener()
	{
		if (NPBinding.GameServices.IsAvailable () &&
			NPBinding.GameServices.LocalUser.IsAuthenticated)
		{
			// Sign-out is asynchronous. The button is hidden only once the callback reports
			// success; a failure just logs the error.
			NPBinding.GameServices.LocalUser.SignOut((_success, _error) => {	
				if (_success) {
					Debug.Log ("Local user is signed out successfully!");
					m_androidLoginButton.gameObject.SetActive(false);
				}
				else
				{
					Debug.Log ("Request to signout local user failed.");
					Debug.Log (string.Format ("Error= {0}.", _error.ToString ()));
				}
			});
		}
	}
}
