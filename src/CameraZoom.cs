/*
 * Turns a two-finger pinch into a target zoom factor between MINSCALE and MAXSCALE and eases the
 * tk2dCamera toward it each frame. It then lets the linked CameraPan re-clamp the position for the
 * new visible extent.
 */
using UnityEngine;

public class CameraZoom : CameraController
{
	public CameraPan m_cameraPan;
	
	float touchDelta, speedTouch0, speedTouch1;
	float speed = 0.3f, minPinchSpeed = 20f, varianceInDistances = 2f;
	Vector2 prevDist = Vector2.zero, curDist = Vector2.zero;
	
	private float MAXSCALE = 1f;
	public static float MINSCALE = 0.8f;
	private float m_zoomSpeed = 10f;
	private float m_zoomFactor;
	private tk2dCamera m_tk2dCamera;
	private float m_targetScaleFactor;

	protected void Start()
	{
		m_tk2dCamera = GetComponent<tk2dCamera>();
		m_zoomFactor = MINSCALE;
		m_targetScaleFactor = m_zoomFactor;
		m_tk2dCamera.ZoomFactor = m_targetScaleFactor;
	}
	
	protected void Update()
	{
		if( !IsCameraBeingLinecast() )
		{
			return;
		}

		if ( Input.touchCount == 2 ) 
		{
			if (Input.GetTouch (0).phase == TouchPhase.Moved) 
			{
				if (Input.GetTouch (1).phase == TouchPhase.Moved) 
				{
					curDist = Input.GetTouch (0).position - Input.GetTouch (1).position;
					// The previous finger gap is rebuilt by removing each touch's deltaPosition,
					// so no state from the last frame is needed.
					prevDist = (Input.GetTouch (0).position - Input.GetTouch (0).deltaPosition) -
						(Input.GetTouch (1).position - Input.GetTouch (1).deltaPosition);
					
					touchDelta = curDist.magnitude - prevDist.magnitude;
					speedTouch0 = Input.GetTouch (0).deltaPosition.magnitude / Input.GetTouch (0).deltaTime;
					speedTouch1 = Input.GetTouch (1).deltaPosition.magnitude / Input.GetTouch (1).deltaTime;
					
					// A touchDelta at or below -1 means the fingers closed, and both fingers must
					// move faster than 20 pixels per second. For a touchDelta of -3, the factor
					// drops by 0.3, but not below 0.8.
					if ((touchDelta + varianceInDistances <= 1) && (speedTouch0 > minPinchSpeed) && (speedTouch1 > minPinchSpeed)) 
					{
						m_targetScaleFactor = Mathf.Clamp(m_tk2dCamera.ZoomFactor - speed, MINSCALE, MAXSCALE);
						
					}

					if (((touchDelta + varianceInDistances) > 1) && (speedTouch0 > minPinchSpeed) && (speedTouch1 > minPinchSpeed)) 
					{
						m_targetScaleFactor = Mathf.Clamp(m_tk2dCamera.ZoomFactor + speed, MINSCALE, MAXSCALE);
					}
				}
			}
		}

		// Each frame closes deltaTime times 10 of the remaining gap, about a sixth at 60 frames
		// per second.
		m_tk2dCamera.ZoomFactor += (m_targetScaleFactor - m_tk2dCamera.ZoomFactor)*Time.deltaTime*m_zoomSpeed;
		if( m_cameraPan != null )
		{
			m_cameraPan.UpdateCameraPan();
		}
	}
}
