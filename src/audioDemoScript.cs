/*
 * A demo screen for AudioManager. Once startLoadData calls back, OnGUI shows full-screen buttons
 * that play two music tracks and two sound effects and toggle each channel, with labels showing
 * each channel's current on/off value.
 */
using UnityEngine;

public class audioDemoScript : MonoBehaviour
{
	/// <summary>
	/// Set by the load callback; OnGUI draws nothing until then.
	/// </summary>
	private bool _isDataLoaded;

	void Start()
	{
		_isDataLoaded = false;
		AudioManager.Instance.startLoadData(onLoadedDone);
	}
	void onLoadedDone()
	{
		_isDataLoaded = true;
	}

	void OnGUI()
	{
		if (!_isDataLoaded)
			return;
		
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		// The flexible spaces before and after the controls centre them vertically in the
		// full-screen area.
		GUILayout.FlexibleSpace();

		// BGM MUSIC_1
		if (GUILayout.Button("Play BGM 1", GUILayout.Height(40))) {
			AudioManager.Instance.ChangeBGM(Music.MUSIC_1);
		}

		GUILayout.Space(5);

		// BGM MUSIC_2
		if (GUILayout.Button("Play BGM 2", GUILayout.Height(40))) {
			AudioManager.Instance.ChangeBGM(Music.MUSIC_2);
		}

		GUILayout.Space(5);

		// Toggle BGM
		GUILayout.Label("Currently BGM is : " + AudioManager.Instance.m_bgmOnOff);
		if (GUILayout.Button("Toogle BGM", GUILayout.Height(40))) {
			AudioManager.Instance.ToggleBGM();
		}

		GUILayout.Space(5);

		// SFX SOUND_1
		if (GUILayout.Button("Play Sound Effect 1", GUILayout.Height(40))) {
			AudioManager.Instance.PlaySoundEffect(Audio.SOUND_1);
		}

		GUILayout.Space(5);

		// SFX SOUND_2
		if (GUILayout.Button("Play Sound Effect 2", GUILayout.Height(40))) {
			AudioManager.Instance.PlaySoundEffect(Audio.SOUND_2);
		}

		// Toggle Sound FX
		GUILayout.Label("Currently SFX is : " + AudioManager.Instance.m_sfxOnOff);
		if (GUILayout.Button("Toogle SFX", GUILayout.Height(40))) {
			AudioManager.Instance.ToggleSFX();
		}



		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
}
