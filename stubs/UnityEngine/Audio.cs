// Stand-in for the engine (UnityEngine): audio clips, sources and listeners, as state only (nothing is heard).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;

		public AudioClip()
		{
		}
	}

	public class AudioListener : Behaviour
	{
	}

	/// <summary>
	/// A played clip runs in unscaled time times pitch; a non-looping one stops at the clip's length.
	/// A source set to play on awake plays its clip each time it is enabled, and stops when disabled.
	/// </summary>
	public class AudioSource : Behaviour
	{
		private static readonly List<AudioSource> s_playing = new List<AudioSource>();

		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool playOnAwake = true;

		private bool m_playing;
		private float m_time;

		static AudioSource()
		{
			EngineLoop.TweenUpdate += AdvancePlaying;
			EngineLoop.WorldReset += () => s_playing.Clear();
		}

		public bool isPlaying { get { return m_playing; } }

		public void Play()
		{
			if (clip == null)
			{
				return;
			}
			m_time = 0f;
			if (!m_playing)
			{
				m_playing = true;
				s_playing.Add(this);
			}
		}

		public void Stop()
		{
			m_playing = false;
			m_time = 0f;
		}

		/// <summary>A one-shot plays beside the source's own clip and leaves its state alone.</summary>
		public void PlayOneShot(AudioClip clip)
		{
		}

		private static void AdvancePlaying()
		{
			s_playing.RemoveAll(s => s == null || !s.m_playing);
			foreach (AudioSource s in s_playing.ToArray())
			{
				s.m_time += Time.unscaledDeltaTime * System.Math.Abs(s.pitch);
				if (s.m_time >= s.clip.length)
				{
					if (s.loop && s.clip.length > 0f)
					{
						s.m_time %= s.clip.length;
					}
					else
					{
						s.Stop();
					}
				}
			}
		}

		private void OnEnable()
		{
			if (playOnAwake)
			{
				Play();
			}
		}

		private void OnDisable()
		{
			Stop();
		}
	}
}
