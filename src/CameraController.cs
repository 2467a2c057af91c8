/*
 * Caches the main camera and the camera on the scene's tk2dUICamera in static fields, looking each
 * up only while its field is null. Camera linecasts are reported as off while the
 * BuildPanelManager singleton is shown.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    private static Camera _mainCamera;
    private static Camera _uiCamera;

    public BoxCollider m_boxCollider;

    public static Camera MainCamera
    {
        get
        {
            if (_mainCamera == null) {
                _mainCamera = Camera.main;
            }

            return _mainCamera;
        }
    }

    public static Camera UICamera
    {
        get
        {
            if (_uiCamera == null) {
                // When no tk2dUICamera exists, the field stays null and the search runs again on
                // the next call.
                tk2dUICamera _res = GameObject.FindObjectOfType<tk2dUICamera>();
                if (_res != null) _uiCamera = _res.gameObject.GetComponent<Camera>();
            }

            return _uiCamera;
        }
    }

    public bool IsCameraBeingLinecast() {
        if (MonoSingleton<BuildPanelManager>.Instance.IsShow) {
            return false;
        }
        return true;
    }
}
