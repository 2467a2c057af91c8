// Stand-in for the engine (UnityEngine): coroutines, what they yield, and when the frame loop resumes them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait
		{
			Frame,
			Seconds,
			FixedUpdate,
			EndOfFrame,
			Other
		}

		private static readonly List<Coroutine> s_all = new List<Coroutine>();

		private readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal readonly string m_name;
		private bool m_done;
		private Wait m_wait;
		private int m_frame;
		private double m_resumeAt;
		private Coroutine m_waiter;   // the coroutine waiting for this one to end
		private Coroutine m_nested;   // a yielded IEnumerator run for this one; stops with it

		private Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			m_owner = owner;
			m_routine = routine;
			m_name = name;
		}

		// Runs the routine to its first yield before returning.
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine, name);
			owner.m_coroutines.Add(c);
			s_all.Add(c);
			c.Step();
			return c;
		}

		private void Step()
		{
			if (m_done)
			{
				return;
			}
			bool more;
			try
			{
				more = m_routine.MoveNext();
			}
			catch (Exception e)
			{
				Messages.Report(e);
				more = false;
			}
			if (m_done)
			{
				return;
			}
			if (!more)
			{
				Finish();
				return;
			}
			object y = m_routine.Current;
			m_frame = Time.frameCount;
			m_wait = Wait.Frame;
			m_nested = null;
			if (y is WaitForSeconds w)
			{
				m_wait = Wait.Seconds;
				m_resumeAt = Time.s_time + w.m_seconds;
			}
			else if (y is WaitForFixedUpdate)
			{
				m_wait = Wait.FixedUpdate;
			}
			else if (y is WaitForEndOfFrame)
			{
				m_wait = Wait.EndOfFrame;
			}
			else if (y is Coroutine other && !other.m_done)
			{
				m_wait = Wait.Other;
				other.m_waiter = this;
			}
			else if (y is IEnumerator e)
			{
				Coroutine n = Start(m_owner, e, null);
				if (n != null && !n.m_done)
				{
					m_wait = Wait.Other;
					n.m_waiter = this;
					m_nested = n;
				}
			}
		}

		private void Finish()
		{
			m_done = true;
			m_owner.m_coroutines.Remove(this);
			Coroutine waiter = m_waiter;
			m_waiter = null;
			if (waiter != null && !waiter.m_done && waiter.m_wait == Wait.Other)
			{
				waiter.Step();
			}
		}

		internal void Stop()
		{
			if (m_done)
			{
				return;
			}
			m_done = true;
			m_owner.m_coroutines.Remove(this);
			if (m_nested != null)
			{
				m_nested.Stop();
			}
		}

		private bool Ready(Wait phase)
		{
			switch (m_wait)
			{
				case Wait.Frame:
					return phase == Wait.Frame && m_frame < Time.frameCount;
				case Wait.Seconds:
					return phase == Wait.Frame && m_frame < Time.frameCount && Time.s_time >= m_resumeAt - 1e-6;
				default:
					return m_wait == phase;
			}
		}

		// Resumes every coroutine waiting for this phase: Frame (null, plain values, WaitForSeconds),
		// FixedUpdate or EndOfFrame. Those that yield again wait for a later phase.
		internal static void Resume(Wait phase)
		{
			foreach (Coroutine c in s_all.ToArray())
			{
				if (!c.m_done && c.Ready(phase))
				{
					c.Step();
				}
			}
			s_all.RemoveAll(c => c.m_done);
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in owner.m_coroutines.ToArray())
			{
				c.Stop();
			}
		}

		internal static void Clear()
		{
			s_all.Clear();
		}
	}
}
