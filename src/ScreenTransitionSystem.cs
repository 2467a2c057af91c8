/*
 * Lazily creates one screen-transition manager from a Resources prefab. A singleton forwards open,
 * close and delegate registration to it.
 */
using UnityEngine;
using DG.Tweening;

public class ScreenTransitionSystem
{
    private ScreenTransitionManager m_screenTransition;

    private static ScreenTransitionSystem m_instance;

    private string SCREEN_TRANSITION_MANAGER = "ScreenTransitionManager";

    private string SCREEN_TRANSITION_PREFAB = "Prefabs/ScreenTransition/ScreenTransitionManager";

	private bool m_isClosed;

    public ScreenTransitionSystem()
    {
        Init();
    }


    private static string SCREEN_TRANSITION_CAMERA_TAG = "UICamera";

    /// <summary>
    /// Offset added to the UI camera's z.
    /// </summary>
    private static float SCREEN_TRANSITION_CAMERA_DEPTH = 1f;

    /// <summary>
    /// On first use it instantiates the prefab, renames it, moves it one unit past the UI camera's
    /// z and deactivates it; later calls return the same object.
    /// </summary>
    protected ScreenTransitionManager ScreenTransition
    {
        get
        {
            if (m_screenTransition == null)
            {
                m_screenTransition = ((GameObject)GameObject.Instantiate(Resources.Load(SCREEN_TRANSITION_PREFAB))).GetComponent<ScreenTransitionManager>();
                m_screenTransition.name = SCREEN_TRANSITION_MANAGER;
                Vector3 screenTransitionPos = m_screenTransition.transform.position;
                screenTransitionPos.z = GetScreenTransitionDepthFromUICamera();
                m_screenTransition.transform.position = screenTransitionPos;
                m_screenTransition.SetActive(false);
            }

            return m_screenTransition;
        }
    }

    public static ScreenTransitionSystem Instance
    {
        get
        {
            if(m_instance == null)
            {
                m_instance = new ScreenTransitionSystem();
            }

            return m_instance;
        }
    }

    /// <summary>
    /// Reads the backing field directly, so the manager must already exist, created by an earlier
    /// Open, Close or SetScreenTransitionDelegate.
    /// </summary>
    public bool IsClosed
    {
        get
        {
            return m_screenTransition.IsClosed();
        }
    }

    protected void Init()
    {

    }

    /// <summary>
    /// Each call adds the listener to the manager's delegate before starting the transition with
    /// the given wait.
    /// </summary>
    public void Open(float waitSeconds,System.Action onCompleteOpenedListener)
    {
        ScreenTransition.OnCompleteOpenedDelegate += onCompleteOpenedListener;
        ScreenTransition.Open(waitSeconds);
    }

    public void Close(float waitSeconds, System.Action onCompleteClosedListener)
    {
        ScreenTransition.OnCompleteClosedDelegate += onCompleteClosedListener;
        ScreenTransition.Close(waitSeconds);
    }

    /// <summary>
    /// Adds rather than replaces, so repeated calls register the handlers again.
    /// </summary>
    public void SetScreenTransitionDelegate(System.Action onOpen, System.Action onClosed)
    {
        ScreenTransition.OnOpenSingleDelegate += onOpen;
        ScreenTransition.OnClosedSingleDelegate += onClosed;
    }

    public float GetScreenTransitionDepthFromUICamera()
    {
        // Without an object tagged UICamera, or without its Camera component, the depth is 0.
        GameObject uiCameraObject = GameObject.FindGameObjectWithTag(SCREEN_TRANSITION_CAMERA_TAG);
        Camera uiCamera = (uiCameraObject != null) ? uiCameraObject.GetComponent<Camera>() : null;
        // A camera at z -10 gives -9.
        return (uiCamera != null) ? uiCamera.transform.position.z + SCREEN_TRANSITION_CAMERA_DEPTH : 0;
    }
}
