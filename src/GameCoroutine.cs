using UnityEngine;

public class GameCoroutine : MonoBehaviour
{
    private static GameCoroutine m_instance;

    private static string MY_NAME = "GameCoroutineManager";

    /// <summary>
    /// Created on first access, so no scene has to contain this object beforehand.
    /// </summary>
    public static GameCoroutine Instance
    {
        get
        {
            if (m_instance == null)
            {
                // make a new dummy object and attach our component to it.
                // gameobj name: "GameCoroutineManager"
                GameObject instance = new GameObject(MY_NAME);
                m_instance = instance.AddComponent<GameCoroutine>();
            }
            return m_instance;
        }
    }

    private void Start()
    {
        // Survives scene loads, so coroutines started on it keep running.
        DontDestroyOnLoad(gameObject);
    }
}
