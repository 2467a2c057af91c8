// Stand-in for the engine (UnityEngine): touches and keys, fed by the start program or a test.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public struct Touch
	{
		private int m_fingerId;
		private Vector2 m_position;
		private Vector2 m_deltaPosition;
		private float m_deltaTime;
		private TouchPhase m_phase;

		internal Touch(int fingerId, Vector2 position, Vector2 deltaPosition, float deltaTime, TouchPhase phase)
		{
			m_fingerId = fingerId;
			m_position = position;
			m_deltaPosition = deltaPosition;
			m_deltaTime = deltaTime;
			m_phase = phase;
		}

		public int fingerId { get { return m_fingerId; } }
		public Vector2 position { get { return m_position; } }
		public Vector2 deltaPosition { get { return m_deltaPosition; } }
		public float deltaTime { get { return m_deltaTime; } }
		public TouchPhase phase { get { return m_phase; } }
	}

	public static class Input
	{
		private static readonly Queue<Vector2> s_pendingTaps = new Queue<Vector2>();
		private static List<KeyCode> s_pendingKeys = new List<KeyCode>();
		private static List<KeyCode> s_keysDown = new List<KeyCode>();
		private static readonly List<Touch> s_touches = new List<Touch>();

		static Input()
		{
			EngineLoop.InputUpdate += Advance;
			EngineLoop.WorldReset += Clear;
		}

		public static int touchCount { get { return s_touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return s_touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_keysDown.Contains(key);
		}

		/// <summary>A touch at a screen point: Began on the next frame, Ended on the frame after.</summary>
		public static void Tap(Vector2 screenPosition)
		{
			s_pendingTaps.Enqueue(screenPosition);
		}

		/// <summary>GetKeyDown(key) is true during the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			s_pendingKeys.Add(key);
		}

		private static void Advance()
		{
			s_keysDown = s_pendingKeys;
			s_pendingKeys = new List<KeyCode>();

			// One touch at most, finger 0: Began, then Ended next frame, never Moved or
			// Stationary. A frame with no touch comes before the next queued tap begins. Unity
			// reports every finger at once.
			if (s_touches.Count > 0)
			{
				Touch t = s_touches[0];
				s_touches.Clear();
				if (t.phase != TouchPhase.Ended)
				{
					s_touches.Add(new Touch(t.fingerId, t.position, new Vector2(0f, 0f), EngineLoop.FrameTime, TouchPhase.Ended));
				}
				return;
			}

			if (s_pendingTaps.Count > 0)
			{
				Vector2 p = s_pendingTaps.Dequeue();
				s_touches.Add(new Touch(0, p, new Vector2(0f, 0f), 0f, TouchPhase.Began));
			}
		}

		private static void Clear()
		{
			s_pendingTaps.Clear();
			s_pendingKeys.Clear();
			s_keysDown.Clear();
			s_touches.Clear();
		}
	}
}
