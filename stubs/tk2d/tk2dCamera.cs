// Stand-in for 2D Toolkit (tk2d): the tk2d camera (zoom, screen extents) and camera anchors.
using System;
using UnityEngine;

[Serializable]
public class tk2dCameraSettings
{
	public float orthographicPixelsPerMeter = 100f;
}

/// <summary>
/// Drives the Camera on its object: the Camera's own orthographicSize (from data) is the size at zoom 1,
/// and ZoomFactor divides it.
/// </summary>
public class tk2dCamera : MonoBehaviour
{
	private static tk2dCamera s_instance;

	public tk2dCameraSettings cameraSettings = new tk2dCameraSettings();
	[SerializeField] private float zoomFactor = 1f;
	private float baseOrthographicSize = -1f;

	static tk2dCamera()
	{
		EngineLoop.WorldReset += () => s_instance = null;
	}

	/// <summary>The last tk2dCamera enabled.</summary>
	public static tk2dCamera Instance
	{
		get { return s_instance; }
	}

	public tk2dCameraSettings CameraSettings
	{
		get { return cameraSettings; }
	}

	public float ZoomFactor
	{
		get { return zoomFactor; }
		set
		{
			zoomFactor = value;
			ApplyZoom();
		}
	}

	/// <summary>The visible area in world units.</summary>
	public Rect ScreenExtents
	{
		get
		{
			Camera cam = GetComponent<Camera>();
			float h = cam.orthographicSize;
			float w = h * cam.aspect;
			Vector3 p = transform.position;
			return new Rect(p.x - w, p.y - h, 2f * w, 2f * h);
		}
	}

	void Awake()
	{
		s_instance = this;
		ApplyZoom();
	}

	void OnEnable()
	{
		s_instance = this;
	}

	private void ApplyZoom()
	{
		Camera cam = GetComponent<Camera>();
		if (cam == null)
		{
			return;
		}
		if (baseOrthographicSize < 0f)
		{
			baseOrthographicSize = cam.orthographicSize;
		}
		cam.orthographicSize = baseOrthographicSize / zoomFactor;
	}

	/// <summary>Pixels per world unit: of the camera's tk2dCamera, else of Instance, else 100.</summary>
	internal static float PixelsPerMeter(Camera cam)
	{
		tk2dCamera tk = cam != null ? cam.GetComponent<tk2dCamera>() : null;
		if (tk == null)
		{
			tk = s_instance;
		}
		return tk != null ? tk.cameraSettings.orthographicPixelsPerMeter : 100f;
	}
}

/// <summary>Each LateUpdate, puts its object at the anchor point of the camera's view, plus the offset.</summary>
public class tk2dCameraAnchor : MonoBehaviour
{
	[SerializeField] private Camera anchorCamera;
	[SerializeField] private tk2dBaseSprite.Anchor anchorPoint = tk2dBaseSprite.Anchor.UpperLeft;
	[SerializeField] private Vector2 anchorOffsetPixels;
	[SerializeField] private bool anchorToNativeBounds;

	public Camera AnchorCamera
	{
		get { return anchorCamera; }
		set { anchorCamera = value; }
	}

	public tk2dBaseSprite.Anchor AnchorPoint
	{
		get { return anchorPoint; }
		set { anchorPoint = value; }
	}

	public Vector2 AnchorOffsetPixels
	{
		get { return anchorOffsetPixels; }
		set { anchorOffsetPixels = value; }
	}

	/// <summary>Kept only: the view is always the camera's whole view here.</summary>
	public bool AnchorToNativeBounds
	{
		get { return anchorToNativeBounds; }
		set { anchorToNativeBounds = value; }
	}

	void Start()
	{
		UpdatePosition();
	}

	void LateUpdate()
	{
		UpdatePosition();
	}

	private void UpdatePosition()
	{
		Camera cam = anchorCamera;
		for (Transform t = transform.parent; cam == null && t != null; t = t.parent)
		{
			cam = t.GetComponent<Camera>();
		}
		if (cam == null)
		{
			return;
		}
		float h = cam.orthographicSize;
		float w = h * cam.aspect;
		int column = (int)anchorPoint % 3;
		int row = (int)anchorPoint / 3;
		float ppm = tk2dCamera.PixelsPerMeter(cam);
		Vector3 c = cam.transform.position;
		float x = c.x + (column - 1) * w + anchorOffsetPixels.x / ppm;
		float y = c.y + (row - 1) * h + anchorOffsetPixels.y / ppm;
		transform.position = new Vector3(x, y, transform.position.z);
	}
}

namespace tk2dRuntime.TileMap
{
	internal static class TileMapNamespace
	{
	}
}
