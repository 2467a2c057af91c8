/*
 * Gates Unity's console logging behind the static isEnabled switch, which starts off, so every
 * call is a no-op until something sets it to true. The format overloads call string.Format only
 * after the check passes, so disabled logging also skips building the message.
 */
using UnityEngine;

public static class DebugManager
{
    public static bool isEnabled = false;

    public static void Log(object param)
    {
        if (isEnabled) {
            Debug.Log(param);
        }
    }

    public static void Log(string format, params object[] args)
    {
        if (isEnabled) {
            Debug.Log(string.Format(format, args));
        }
    }

    public static void Warning(object param)
    {
        if (isEnabled) {
            Debug.LogWarning(param);
        }
    }

    public static void Warning(string format, params object[] args)
    {
        if (isEnabled) {
            Debug.LogWarning(string.Format(format, args));
        }
    }

	public static void Error(object param)
	{
		if (isEnabled) {
			Debug.LogError(param);
		}
	}
    
	public static void Error(string format, params object[] args)
	{
		if (isEnabled) {
			Debug.LogError(string.Format(format, args));
		}
	}
}
