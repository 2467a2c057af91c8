using UnityEngine;

// Be aware this will not prevent a non singleton constructor
// such as `T myT = new T();`
// To prevent that, add `protected T () {}` to your singleton class.
public class MonoSingleton<T> : MonoBehaviour
    where T : MonoBehaviour
{
    protected static T instance;

    /// <summary>
    /// Searches the scene on first access and caches the result; returns null, after a warning,
    /// when none exists.
    /// </summary>
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));
                if (instance == null)
                {
                    Debug.LogWarning("An instance of " + typeof(T) +
                       " is needed in the scene, but there is none.");
                }
            }

            return instance;
        }
    }
}
