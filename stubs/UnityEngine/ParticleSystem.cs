// Stand-in for the engine (UnityEngine): particle systems as state only (playing, time, emission, count).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A playing system's time runs with scaled frame time times playbackSpeed. A looping system
	/// wraps its time at duration; a non-looping one stops itself there. While it emits, it holds
	/// emissionRate particles a second for up to startLifetime seconds (at least one); stopped,
	/// cleared or finished, it holds none.
	/// </summary>
	[RequireComponent(typeof(ParticleSystemRenderer))]
	public class ParticleSystem : Component
	{
		private static readonly List<ParticleSystem> s_playing = new List<ParticleSystem>();

		public float duration = 5f;
		public bool loop = true;
		public bool playOnAwake = true;
		public bool enableEmission = true;
		public float emissionRate = 10f;
		public float startDelay;
		public float startLifetime = 5f;
		public float playbackSpeed = 1f;

		private bool m_playing;
		private bool m_paused;
		private float m_time;
		private float m_delayLeft;
		private float m_emittedFrom;

		static ParticleSystem()
		{
			EngineLoop.TweenUpdate += AdvancePlaying;
			EngineLoop.WorldReset += () => s_playing.Clear();
		}

		public bool isPlaying { get { return m_playing; } }
		public bool isPaused { get { return m_paused; } }
		public bool isStopped { get { return !m_playing && !m_paused; } }
		public float time { get { return m_time; } set { m_time = value; } }

		public int particleCount
		{
			get
			{
				if (isStopped || !enableEmission || m_delayLeft > 0f)
				{
					return 0;
				}
				return Math.Max(1, (int)(emissionRate * Math.Min(m_time - m_emittedFrom, startLifetime)));
			}
		}

		public void Play()
		{
			Play(true);
		}

		public void Play(bool withChildren)
		{
			if (!m_playing)
			{
				if (!m_paused)
				{
					m_time = 0f;
					m_emittedFrom = 0f;
					m_delayLeft = startDelay;
				}
				m_playing = true;
				m_paused = false;
				s_playing.Add(this);
			}
			ForChildren(withChildren, ps => ps.Play(false));
		}

		public void Stop()
		{
			Stop(true);
		}

		public void Stop(bool withChildren)
		{
			m_playing = false;
			m_paused = false;
			ForChildren(withChildren, ps => ps.Stop(false));
		}

		public void Pause()
		{
			Pause(true);
		}

		public void Pause(bool withChildren)
		{
			if (m_playing)
			{
				m_playing = false;
				m_paused = true;
			}
			ForChildren(withChildren, ps => ps.Pause(false));
		}

		public void Clear()
		{
			Clear(true);
		}

		public void Clear(bool withChildren)
		{
			m_emittedFrom = m_time;
			ForChildren(withChildren, ps => ps.Clear(false));
		}

		/// <summary>Runs the system t seconds (times playbackSpeed) at once, then leaves it paused.</summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			if (restart || isStopped)
			{
				m_time = 0f;
				m_emittedFrom = 0f;
				m_delayLeft = startDelay;
			}
			m_playing = false;
			m_paused = true;
			Advance(t * playbackSpeed);
			ForChildren(withChildren, ps => ps.Simulate(t, false, restart));
		}

		public bool IsAlive()
		{
			return IsAlive(true);
		}

		public bool IsAlive(bool withChildren)
		{
			if (!isStopped)
			{
				return true;
			}
			bool alive = false;
			ForChildren(withChildren, ps => alive |= ps.IsAlive(false));
			return alive;
		}

		private void ForChildren(bool withChildren, Action<ParticleSystem> action)
		{
			if (!withChildren)
			{
				return;
			}
			foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
			{
				if (!ReferenceEquals(ps, this))
				{
					action(ps);
				}
			}
		}

		private void Advance(float dt)
		{
			if (m_delayLeft > 0f)
			{
				float used = Math.Min(m_delayLeft, dt);
				m_delayLeft -= used;
				dt -= used;
			}
			m_time += dt;
			if (m_time < duration)
			{
				return;
			}
			if (loop && duration > 0f)
			{
				m_emittedFrom -= (float)Math.Floor(m_time / duration) * duration;
				m_time %= duration;
			}
			else
			{
				m_time = duration;
				m_playing = false;
				m_paused = false;
			}
		}

		private static void AdvancePlaying()
		{
			s_playing.RemoveAll(ps => ps == null || !ps.m_playing);
			foreach (ParticleSystem ps in s_playing.ToArray())
			{
				if (ps.gameObject.activeInHierarchy)
				{
					ps.Advance(Time.deltaTime * ps.playbackSpeed);
				}
			}
		}

		// The engine plays a system set to play on awake each time its object becomes active, and
		// stops and empties it when the object goes inactive.
		private void OnEnable()
		{
			if (playOnAwake)
			{
				Play(false);
			}
		}

		private void OnDisable()
		{
			Stop(false);
			m_time = 0f;
		}
	}
}
