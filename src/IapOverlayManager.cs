/*
 * Shows a "Loading" overlay whose text gains one, two, three and then zero dots, changing once a
 * second while the overlay is active. Instance builds the single copy from the GlobalPrefabManager
 * prefab, starts it hidden and keeps it across scene loads. SetEnabled then shows or hides it.
 */
using UnityEngine;
using System.Collections;

public class IapOverlayManager : MonoBehaviour {

    public tk2dTextMesh m_Text;

    static IapOverlayManager m_instance;
    static string IAP_OVERLAY_MANAGER_NAME = "IapOverlayManager";
    
    /// <summary>
    /// Kept between runs, so re-enabling continues the dot count where it stopped instead of
    /// starting again from one dot.
    /// </summary>
    private int m_animateCounter = 0;
    private string m_loadingText = "Loading";

    public static IapOverlayManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                IapOverlayManager existingInstance = Object.FindObjectOfType<IapOverlayManager>();
                if (existingInstance != null)
                {
                    Destroy(existingInstance.gameObject);
                }
                m_instance = Object.Instantiate(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.IAP_OVERLAY_MANAGER)).GetComponent<IapOverlayManager>();
                m_instance.name = IAP_OVERLAY_MANAGER_NAME;
                m_instance.Init();
                DontDestroyOnLoad(m_instance);
            }
            return m_instance;
        }
    }

    public void Init()
    {
        this.gameObject.SetActive(false);
    }

    public void SetEnabled(bool v)
    {
        this.gameObject.SetActive(v);
        if (v)
        {
            // A call with true while shown restarts the one animation, and deactivating the
            // GameObject stops it.
            StopAllCoroutines();
            StartCoroutine(animationText());
        }
    }

    IEnumerator animationText()
    {
        while (true)
        {
            m_animateCounter++;
            // The counter cycles 1, 2, 3, 0, so the label repeats every four seconds.
            // WaitForSeconds follows Time.timeScale, so a time scale of zero freezes the dots.
            if (m_animateCounter > 3)
            {
                m_animateCounter = 0;
            }
            string dots = string.Empty;
            for (int i = 0; i < m_animateCounter; i++)
            {
                dots += ".";
            }
            Utils.Settk2dTextMesh(m_Text, m_loadingText + dots);
            yield return new WaitForSeconds(1f);
        }
    }
}
