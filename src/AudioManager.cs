using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Singleton that plays music, one-shot effects, looping effects and a warning alarm, and stores
/// the music and sound on/off switches in PlayerPrefs as 1 or 0.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private const string PREFS_MUSIC_NAME = "MusicSet";
	private const string PREFS_SOUND_NAME = "SoundSet";


	public float BGM_FADEIN_TIME = 0.6f;
	public float BGM_FADEOUT_TIME = 0.6f;

	[HideInInspector]
	public Audio[] m_sIds;									//	SE enum型
	[HideInInspector]
	public AudioClip[] m_sClips;							//	SE clip
	[HideInInspector]
	public Music[] m_mIds;									//	BGM enum型
	[HideInInspector]
	public AudioClip[] m_mClips;							//	BGM clip
	[HideInInspector]
	public LoopAudio[] m_lIds;								//	ループSE enum型
	[HideInInspector]
	public AudioClip[] m_lClips;							//	ループSE clip
	private System.Action m_dataLoadedEvent;				//	oggファイル読み込み完了後実行関数

	public bool m_bgmOnOff { get; private set; }				//	BGM有効無効フラグ
	public bool m_sfxOnOff { get; private set; }				//	SFX有効無効フラグ

	private bool m_isAudioManagerReady;						//	AudioManager準備完了フラグ


	//	検索しやすいように最初に宣言
	protected Dictionary<Audio, AudioClip> m_soundClipList;			// 通常SE
	protected Dictionary<Music, AudioClip> m_bgmClipList;			// BGM
	protected Dictionary<LoopAudio, AudioSource> m_loopSoundClipList;	// ループSE

	protected List<LoopAudio> m_loopList;							// 現在再生中のループSE

	public AudioSource m_bgm;						// バックミュージック
	public AudioSource m_soundEffect;				// ワンショット再生のSE
	public AudioSource m_warningSoundEffect;		// 残り時間警告アラーム再生用
	public GameObject m_loopSound;					// ループ再生のSE

	protected static AudioManager instance;

	public static AudioManager Instance
	{
		get
		{
			if (instance == null)
			{
				// The first access builds the manager from the global prefab. init() marks it
				// DontDestroyOnLoad so it outlives scene loads.
				instance = Instantiate(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.AUDIO_MANAGER)).GetComponent<AudioManager>();
			}
			return instance;
		}
	}

	public bool IsEnabled(){
		return m_bgmOnOff;
	}

	public void init()
	{
		m_isAudioManagerReady = false;
		m_loopList = new List<LoopAudio>();
		m_dataLoadedEvent = null;
		// A missing key reads as 1, so both switches are on at first run. Any stored value other
		// than 1 reads as off.
		m_bgmOnOff = PlayerPrefs.GetInt( PREFS_MUSIC_NAME, 1 ) == 1;
		m_sfxOnOff = PlayerPrefs.GetInt( PREFS_SOUND_NAME, 1 ) == 1;
		DontDestroyOnLoad( Instance );
	}

	//	BGMトグルスイッチ
	public void ToggleBGM()
	{
		//	BGM再生中
		if( m_bgmOnOff )
		{
			//	BGM停止
			StopBGM( true );
			// StopBGM returns early while the flag is false, so it has to run before the flag is
			// cleared.
			m_bgmOnOff = false;
		}
		//	BGM無効中
		else
		{
			// Set before PlayBGM, which does nothing while the flag is false.
			m_bgmOnOff = true;
			//	BGM再生
			PlayBGM( true );
		}
		SaveSetting();
	}
	public void SetBGM( bool v)
	{
		if ( m_bgmOnOff == v)
		{
			return;
		}

		// Set to the opposite so that ToggleBGM flips it back to v and also runs the stop/play and
		// save steps.
		m_bgmOnOff = !v;
		ToggleBGM();
	}

	//	SFXトグルスイッチ
	public void ToggleSFX()
	{
		//	SFX再生中
		if( m_sfxOnOff )
		{
			// StopWarning and TemporaryStopAllLoopSound do nothing once SFX is off, so they run
			// before the flag is cleared; playing loops stay listed and resume when SFX is back on.
			StopWarning();
			TemporaryStopAllLoopSound();
			//	SFX無効
			m_sfxOnOff = false;
		}
		//	SFX無効中
		else
		{
			m_sfxOnOff = true;
			ResumeAllLoopSound();
		}
		SaveSetting();
	}
	public void SetSFX( bool v)
	{
		if ( m_sfxOnOff == v)
		{
			return;
		}

		// Same trick as SetBGM: ToggleSFX flips the flag back to v and saves.
		m_sfxOnOff = !v;
		ToggleSFX();
	}
	private void SaveSetting()
	{
		PlayerPrefs.SetInt( PREFS_MUSIC_NAME, ( m_bgmOnOff ? 1 : 0 ) );
		PlayerPrefs.SetInt( PREFS_SOUND_NAME, ( m_sfxOnOff ? 1 : 0 ) );
		PlayerPrefs.Save();
	}

	//	SE再生
	public void PlaySoundEffect( Audio _soundId )
	{
		if( _soundId == Audio.NONE )
		{
			return;
		}

		//	SFX有効時のみ
		if( m_sfxOnOff )
		{
			// The dictionaries only exist after loadDataFromClips has run. The lookup throws for
			// an id that was never registered.
			m_soundEffect.PlayOneShot( m_soundClipList[_soundId] );
		}
	}

	//	ループSingle再生
	public void PlayLoopSound( LoopAudio _loopAudioId )
	{
		if( _loopAudioId == LoopAudio.NONE )
		{
			return;
		}

		//	SE有効時かつ、まだ再生されていないなら
		if( m_sfxOnOff && !m_loopList.Contains( _loopAudioId ) )
		{
			//	再生開始して、再生リストに加える
			m_loopSoundClipList[_loopAudioId].Play();
			// The list keeps each id at most once, so a repeated call does not restart a loop that
			// is already playing.
			m_loopList.Add( _loopAudioId );
		}
	}

	//	ループSE停止
	public void StopLoopSound( LoopAudio _loopAudioId )
	{
		if( _loopAudioId == LoopAudio.NONE )
		{
			return;
		}

		//	再生中のループSEなら
		if( m_loopList.Contains( _loopAudioId ) )
		{
			//	再生停止して、再生リストから削除
			m_loopSoundClipList[_loopAudioId].Stop();
			m_loopList.Remove( _loopAudioId );
		}
	}
	
	//	ループSE一括停止
	public void StopAllLoopSound()
	{
		//	登録されているデータがなくなるまで再生停止＋削除
		while( m_loopList.Count >0 )
		{
			m_loopSoundClipList[m_loopList[0]].Stop();
			m_loopList.RemoveAt( 0 );
		}
	}

	//	ループSE一時停止
	public void TemporaryStopAllLoopSound()
	{
		//	SE無効時は何もしない
		if( !m_sfxOnOff)
		{
			return;
		}

		//	登録されているデータ分ループ
		for( int i=0; i<m_loopList.Count;i++)
		{
			//	再生停止：リストからは削除しない	
			m_loopSoundClipList[m_loopList[i]].Stop();
		}
	}

	//	ループSE再開
	public void ResumeAllLoopSound()
	{
		//	SE無効時は何もしない
		if( !m_sfxOnOff)
		{
			return;
		}

		//	登録されているデータ分ループ
		for( int i=0; i<m_loopList.Count;i++)
		{
			//	再生開始
			m_loopSoundClipList[m_loopList[i]].Play();
		}
	}

	/// <summary>
	/// BGM再生開始
	/// </summary>
	/// <param name="_animate">アニメーションフラグ</param>
	public void PlayBGM( bool _animate = true )
	{
		//	BGM無効時
		if( !m_bgmOnOff )
		{
			//	何もしない
			return;
		}
		//	BGM再生
		m_bgm.Play();
		// A fade-out still running from an animated StopBGM would outlast the fade-in and end at
		// volume and pitch 0, so it is killed first.
		m_bgm.DOKill();
		if( _animate )
		{
			m_bgm.volume = 0.0f;
			// Pitch is faded back to 1 as well, because the animated StopBGM drives it to 0.
			fadeMusicIn();
		}
		else
		{
			m_bgm.volume = 1.0f;
			m_bgm.pitch = 1.0f;
		}
	}

	/// <summary>
	/// BGM停止
	/// </summary>
	/// <param name="_animate">アニメーションフラグ</param>
	public void StopBGM( bool _animate = true )
	{
		//	BGM無効時
		if( !m_bgmOnOff )
		{
			//	何もしない
			return;
		}
		//	アニメーションさせるか？
		if( _animate )
		{
			//	BGM再生中か？
			if( m_bgm.isPlaying && m_bgm.volume > 0f )
			{
				//	再生速度と音量を0にして、0.8f秒かけて減速していく
				m_bgm.DOFade( 0f, 0.8f ).SetUpdate( true );
				// The source is not stopped. It keeps playing at volume 0. SetUpdate(true) lets
				// the tweens run while Time.timeScale is 0.
				m_bgm.DOPitch( 0f, 1f ).SetUpdate( true );
			}
		}
		//	アニメーションしない
		else
		{
			//	無条件に即中止
			m_bgm.Stop();
		}
	}

	public void ChangeBGMDirectly( Music _newMusic )
	{
		if( _newMusic == Music.NONE )
		{
			return;
		}

		//	BGM無効時
		if( !m_bgmOnOff )
		{
			//	何もしない
			return;
		}

		//	現在再生中のBGMと新しいBGMが同じなら	
		//	変更する必要はないので何もしない
		if( m_bgm.clip == m_bgmClipList[_newMusic] )
		{
			return;
		}

		//	指定されたBGMを即再生に設定
		m_bgm.clip = m_bgmClipList[_newMusic];
		// The animated StopBGM leaves pitch at 0 and may still be fading.
		m_bgm.DOKill();
		m_bgm.volume = 1.0f;
		m_bgm.pitch = 1.0f;
		m_bgm.Play();
	}

	//	指定したBGMに変更する
	public void ChangeBGM( Music _newMusic )
	{
		if( _newMusic == Music.NONE )
		{
			return;
		}

		//	BGM無効時
		if( !m_bgmOnOff )
		{
			//	何もしない
			
			//	次回のBGMだけ設定しとく
			m_bgm.clip = m_bgmClipList[_newMusic];
			// Only the clip is stored, so the next PlayBGM after music is switched on plays this
			// track.
			return;
		}

		//	現在再生中のBGMと新しいBGMが同じなら	
		//	変更する必要はないので何もしない
		if( m_bgm.clip == m_bgmClipList[_newMusic] )
		{
			return;
		}

		//	もし再生中なら
		if( m_bgm.isPlaying )
		{
			//	現在再生中BGMを停止
			m_bgm.Stop();
		}

		//	ヴォリュームを 0 にして、指定したBGMを再生
		StartCoroutine( internalChangeBGM( _newMusic ) );
		
	}

	private IEnumerator internalChangeBGM(Music _newMusic)
	{
		if( !m_bgm.isPlaying )
		{
			m_bgm.volume = 0.0f;
			m_bgm.Play();
		}

		fadeMusicOut();

		// This fixed wait does not follow BGM_FADEOUT_TIME. The fade-out (0.6 s by default) has to
		// finish within it.
		yield return new WaitForSeconds( 0.81f );
		m_bgm.clip = m_bgmClipList[_newMusic];
		m_bgm.Play();

		fadeMusicIn();
	}

	private void fadeMusicIn()
	{
		//	指定時間かけてボリュームを最大にする
		m_bgm.DOFade( 1.0f, BGM_FADEIN_TIME ).SetUpdate( true );
		m_bgm.DOPitch( 1.0f, BGM_FADEIN_TIME ).SetUpdate( true );
	}
	private void fadeMusicOut()
	{
		//	指定時間かけてボリュームを 0 にする
		m_bgm.DOFade( 0.0f, BGM_FADEOUT_TIME ).SetUpdate( true );
		m_bgm.DOPitch( 1.0f, BGM_FADEOUT_TIME ).SetUpdate( true );
	}

	//	残り時間警告アラーム再生
	public void PlayWarning()
	{
		if( m_sfxOnOff )
		{
			m_warningSoundEffect.Play();
		}
	}
	public void AdjustWarning(float _ratio)
	{
		if(m_sfxOnOff)
		{
			// Example: a ratio of 0.5 gives pitch 1.5. StopWarning resets the pitch to 1.
			m_warningSoundEffect.pitch =  1.0f + _ratio;
		}
	}

	//	残り時間警告アラーム停止
	public void StopWarning()
	{
		//SEを切っていたらなにもしない
		if( !m_sfxOnOff)
		{
			return;
		}

		m_warningSoundEffect.pitch =  1.0f;
		m_warningSoundEffect.Stop();
	}


	//
	//	oggファイル読み込み処理
	//

	//	oggファイル読み込み開始
	public void startLoadData(System.Action _event)
	{
		Debug.Log("Loading Audio Data");
		// Loading happens only once. After the coroutine sets the ready flag, later calls do
		// nothing.
		if( m_isAudioManagerReady == false )
		{
			// コールバック関数を保存		
			m_dataLoadedEvent = _event;

			//	AudioManager準備処理
			init();
			//	oggファイル読み込み開始
			StartCoroutine(loadDataFromClips());
			RemoveOtherThanMeAudioListener();
		}
	}

	//	AudioListenerを増やさないように
	//	自分以外のAudioListenerは破壊する	
	private void RemoveOtherThanMeAudioListener()
	{
		AudioListener[] _listener = FindObjectsOfType(typeof(AudioListener)) as AudioListener[];
		foreach(AudioListener _l in _listener)
		{
			// Only listeners on the manager's own object survive. Other AudioListener components
			// are destroyed, but their objects are kept.
			if(_l.gameObject == AudioManager.Instance.gameObject)
			{
				continue;
			}
			Destroy(_l);
		}
	}
	/// <summary>
	/// The manager persists across scenes, so each newly loaded scene's listeners are pruned again.
	/// </summary>
	private void OnLevelWasLoaded()
	{
		RemoveOtherThanMeAudioListener();
	}

	//	oggファイル読み込み処理
	private IEnumerator loadDataFromClips() {

		//	検索しやすい辞書型に
		//	配列型データを格納する	
		m_bgmClipList = new Dictionary<Music, AudioClip>();
		m_soundClipList = new Dictionary<Audio, AudioClip>();
		m_loopSoundClipList = new Dictionary<LoopAudio, AudioSource>();

		//	BGMデータを辞書型データに格納	
		for( int i = 0; i < m_mIds.Length; ++i )
		{
			// Id and clip arrays are parallel. A duplicate id makes Add throw, and a shorter clip
			// array makes the index throw.
			m_bgmClipList.Add( m_mIds[i], m_mClips[i] );
		}

		//	SEデータを辞書型データに格納	
		for( int i = 0; i < m_sIds.Length; ++i )
		{
			m_soundClipList.Add( m_sIds[i], m_sClips[i] );
		}

		//	ループSEデータを辞書型データに格納	
		for( int i = 0; i < m_lIds.Length; ++i )
		{
			// Each loop id gets its own AudioSource, so several loops can play at the same time.
			AudioSource _source = m_loopSound.AddComponent<AudioSource>();
			_source.clip = m_lClips[i];
			_source.playOnAwake = false;
			_source.loop = true;
			m_loopSoundClipList.Add( m_lIds[i], _source );
		}

		//	読み込みが終われば配列は不要
		m_mIds = null;
		m_mClips = null;
		m_sIds = null;
		m_sClips = null;
		m_lIds = null;
		m_lClips = null;

		//	oggファイル読み込み完了後実行関数があれば実行	
		m_isAudioManagerReady = true;
		if( m_dataLoadedEvent != null )
		{
			m_dataLoadedEvent();
			m_dataLoadedEvent = null;
		}

		yield return null;
	}

	//	BGM配列をセット
	public void setMusic( Music[] _ids, AudioClip[] _clips )
	{
		m_mIds = _ids;
		m_mClips = _clips;
	}
	//	SE配列をセット
	public void setSound( Audio[] _ids, AudioClip[] _clips )
	{
		m_sIds = _ids;
		m_sClips = _clips;
	}
	//	ループSE配列をセット
	public void setLoopSound( LoopAudio[] _ids, AudioClip[] _clips )
	{
		m_lIds = _ids;
		m_lClips = _clips;
	}	
}
