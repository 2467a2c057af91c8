// Stand-in for the engine (UnityEngine): Debug prints to the console while Debug.logger.logEnabled is on.
using System;

namespace UnityEngine
{
	public class Logger
	{
		public bool logEnabled = true;
	}

	public static class Debug
	{
		public static Logger logger = new Logger();

		static Debug()
		{
			EngineLoop.WorldReset += () => logger.logEnabled = true;
		}

		public static void Log(object message)
		{
			if (logger.logEnabled)
			{
				Console.Out.WriteLine(message);
			}
		}

		public static void LogWarning(object message)
		{
			if (logger.logEnabled)
			{
				Console.Out.WriteLine("Warning: " + message);
			}
		}

		public static void LogError(object message)
		{
			if (logger.logEnabled)
			{
				Console.Error.WriteLine(message);
			}
		}
	}
}
