// Stand-in for the engine (UnityEngine): game time (scaled) and real time, advanced by the frame loop.
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_time;
		internal static double s_unscaledTime;
		internal static double s_fixedTime;
		private static float s_deltaTime;
		private static float s_unscaledDeltaTime;
		private static int s_frameCount;

		public static float timeScale { get; set; } = 1f;

		public static float time { get { return (float)s_time; } }

		public static float deltaTime { get { return s_deltaTime; } }

		public static float unscaledTime { get { return (float)s_unscaledTime; } }

		public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }

		/// <summary>
		/// Unlike Unity, which reads the real clock, this stub gives the unscaled time that
		/// BeginFrame steps by one frame length, so it stays fixed within a frame.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_unscaledTime; } }

		public static float fixedDeltaTime { get { return EngineLoop.FrameTime; } }

		public static int frameCount { get { return s_frameCount; } }

		internal static void BeginFrame()
		{
			s_frameCount++;
			s_unscaledDeltaTime = EngineLoop.FrameTime;
			s_unscaledTime += EngineLoop.FrameTime;
			s_deltaTime = EngineLoop.FrameTime * timeScale;
			s_time += s_deltaTime;
		}

		// Fixed steps follow scaled time: none while timeScale is 0, two a frame at timeScale 2.
		internal static bool NextFixedStep()
		{
			if (s_fixedTime + EngineLoop.FrameTime > s_time + 1e-6)
			{
				return false;
			}
			s_fixedTime += EngineLoop.FrameTime;
			return true;
		}

		internal static void SetDeltaTime(float value)
		{
			s_deltaTime = value;
		}

		internal static void Reset()
		{
			s_time = 0;
			s_unscaledTime = 0;
			s_fixedTime = 0;
			s_deltaTime = 0f;
			s_unscaledDeltaTime = 0f;
			s_frameCount = 0;
			timeScale = 1f;
		}
	}
}
