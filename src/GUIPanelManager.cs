/*
 * Drives the in-battle HUD controls: the pause popup, the actor HUD toggle, the playback-speed
 * button and the villain wave button with its countdown. Each wave countdown runs as a coroutine
 * tagged with the value of mCoroutineIndex when it started; a later countdown or a press of the
 * button bumps that value, so the earlier countdown ends without raising onSpawnVillain. Pausing
 * and pressing the wave button both send an analytics event with the level, a one-based difficulty
 * and 0/1 flags for the two level boosts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Analytics;

public class GUIPanelManager : MonoSingleton<GUIPanelManager>
{
	/// <summary>
	/// Raised when a current countdown runs out, or by SpawnVillain.
	/// </summary>
	public System.Action onSpawnVillain;
	public System.Action onSpawnVillainButtonPressed;

	public IngameUIEnemyWave m_InGameUIEnemyWave;

	/// <summary>
	/// House keeping for coroutines, will use it to increment to cancel out countdown coroutine
	/// </summary>
	private int mCoroutineIndex;
	private bool isShowHUD = true;
	public IngameUIPlaybackSpeed m_InGameUIPlaybackSpeed;

    public void OnPause()
    {
        Popup.PopupSystem.Instance.OpenPop(Popup.PopupType.PAUSE, Popup.PopupInsertWindowStyle.QUEUE, Popup.PopupAnimWindowStyle.FROM_CENTER);
        GameController.Instance.Pause(true);
        string eventName = "pauseBattle";
        
        Dictionary<string, object> analyticValue = new Dictionary<string, object>();
        analyticValue.Add("level", (int)GameController.SelectedGameMapLevel);
        analyticValue.Add("difficulty", (int) GameController.SelectedMapDifficulty + 1);
        analyticValue.Add("isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0)?1:0);
        analyticValue.Add("isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0)?1:0);
        Analytics.CustomEvent(eventName, analyticValue);
    }



	private void OnShowHUD()
	{
		// isShowHUD starts true, so the first call hides every actor's HUD and the next shows them
		// again.
		isShowHUD = !isShowHUD;

		foreach(Actor actor in FactoryController.Instance.GetActorList())
		{
			actor.ShowHUD(isShowHUD);
		}
	}

	/// <summary>
	/// Shows the villain wave button.
	/// </summary>
	public void ShowVillainWaveButton( bool isCooldowned = true )
	{
		m_InGameUIEnemyWave.gameObject.SetActive(true);
		if (isCooldowned)
			m_InGameUIEnemyWave.SetTotalTime(0);
	}

	/// <summary>
	/// Sets the spawn villain wave button appearance in duration.
	/// </summary>
	public void SetSpawnVillainWaveButtonAppearanceInDuration( bool isShow, float duration = -1f )
	{
		// A negative duration, the default, only hides the button, whatever isShow says.
		if (duration < 0) 
		{
			isShow = false;
		}
		else
		{
			// Bumping the counter first means a countdown still waiting from an earlier call will
			// not fire.
			mCoroutineIndex++;
			StartCoroutine (StartCountdownGameObjectAppearance (duration, mCoroutineIndex));
			m_InGameUIEnemyWave.SetTotalTime (duration);
			if( onSpawnVillainButtonPressed != null)
			{
				m_InGameUIEnemyWave.SetOnClickDelegate(
					()=>
					{
						// A press bumps the counter, so the running countdown will not spawn the
						// wave a second time.
						mCoroutineIndex ++;
						onSpawnVillainButtonPressed();
					
						string eventName = "playerSpawnWave";
					
						Dictionary<string, object> analyticValue = new Dictionary<string, object>();
						analyticValue.Add("level", (int)GameController.SelectedGameMapLevel);
						analyticValue.Add("difficulty", (int) GameController.SelectedMapDifficulty + 1);
						analyticValue.Add("isBoostHeroPower", (LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0)?1:0);
						analyticValue.Add("isBoostHeroPoint", (LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0)?1:0);
						Analytics.CustomEvent(eventName, analyticValue);
					});
			}
			// With duration 0 the countdown has no wait, so onSpawnVillain has already run inside
			// StartCoroutine and the button is hidden.
			if( duration == 0)
				isShow = false;
		}
		
		m_InGameUIEnemyWave.gameObject.SetActive(isShow);
	}

	/// <summary>
	/// Starts the countdown gameobject to appears.
	/// </summary>
	private IEnumerator StartCountdownGameObjectAppearance( float duration, int coroutineIndex = 0 )
	{
		if (duration > 0)
			yield return new WaitForSeconds (duration);
		// Only the newest countdown may spawn; if the counter moved on during the wait, this one
		// ends silently.
		if (mCoroutineIndex == coroutineIndex)
			if (onSpawnVillain != null)
				onSpawnVillain ();
	}

	/// <summary>
	/// Performs the actual villain spawning.
	/// </summary>
	private void SpawnVillain()
	{
		// Stops every coroutine on this component, pending countdowns included, before spawning
		// directly.
		StopAllCoroutines ();
		if (onSpawnVillain != null)
			onSpawnVillain();
	}

	public void SetPlaybackSpeedEventListener( System.Action<bool> callback )
	{
		m_InGameUIPlaybackSpeed.SetOnClickDelegate(callback);
	}

	public void ShowPlaybackSpeedButton()
	{
		m_InGameUIPlaybackSpeed.gameObject.SetActive(true);
	}

	public void HidePlaybackSpeedButton()
	{
		m_InGameUIPlaybackSpeed.gameObject.SetActive(false);
	}
}
