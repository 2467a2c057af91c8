/*
 * Pans the camera with a one-finger drag so the touched world point stays under the finger, and
 * keeps the view inside the box collider's area. Update moves and clamps the camera only when
 * IsCameraBeingLinecast allows it. UpdateCameraPan re-clamps the current position when the visible
 * extent changes, such as after a zoom. Both write movePos and use the bounds taken in Start.
 */
using UnityEngine;

public class CameraPan : CameraController
{
	private float			m_moveSpeedRate = 0.4f;
	private float			m_moveSpeed = 2f;
	private Bounds 			m_bounds;
	private tk2dCamera 	m_camera;	
	private Vector3 m_previousMousePoint;///<マウスのポインタ
	private Vector3 movePos = Vector3.zero;
	private int m_previousTouchCount;
	void Start ()
	{
		// Built once here, so later changes to the collider's center or size do not move the
		// limits.
		m_bounds = new Bounds( m_boxCollider.center, m_boxCollider.size );
		movePos = transform.position;

		m_camera = GetComponent<tk2dCamera>();
	}
	
	void Update ()
	{
		if( !IsCameraBeingLinecast() )
		{
			return;
		}

		// Requiring one touch on the previous frame as well skips the first frame after a pinch,
		// when the stored point would be stale.
		if( Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Moved && m_previousTouchCount == 1 )
		{
			Vector3 _mousePos = new Vector3( Input.GetTouch(0).position.x, Input.GetTouch(0).position.y );
			movePos = Vector3.zero;

			Vector3 _previousMouseWorldPoint = m_camera.GetComponent<Camera>().ScreenToWorldPoint(m_previousMousePoint);
			Vector3 _currentMouseWorldPoint = m_camera.GetComponent<Camera>().ScreenToWorldPoint(_mousePos);
			movePos = transform.position;
			// Subtracting the finger's world delta moves the camera the opposite way, so the
			// content follows the finger.
			movePos.x -= (_currentMouseWorldPoint.x - _previousMouseWorldPoint.x);
			movePos.y -= (_currentMouseWorldPoint.y - _previousMouseWorldPoint.y);
			
			tk2dCamera camera = GetComponent<tk2dCamera>();
			Rect _extent = camera.ScreenExtents;
			// The camera center is kept half a screen extent inside the bounds. For bounds x from
			// -10 to 10 and an extent 8 wide, x stays between -6 and 6.
			movePos.x = Mathf.Clamp( movePos.x, (m_bounds.min.x + _extent.width/2f), (m_bounds.max.x - _extent.width/2f) );
			movePos.y = Mathf.Clamp( movePos.y, (m_bounds.min.y + _extent.height/2f), (m_bounds.max.y - _extent.height/2f) );
			transform.position = movePos;
			
			m_previousMousePoint = _mousePos;
		}
		else if(Input.touchCount == 1) {
			if(Input.GetTouch (0).phase == TouchPhase.Began || m_previousTouchCount != 1) {
				// Recorded on Began, or when one finger is left after a pinch, so the first Moved
				// delta is measured from where the single-finger drag started.
				m_previousMousePoint = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
			}
		}
		m_previousTouchCount = Input.touchCount;
	}
	public void UpdateCameraPan()
	{
		Vector3 	camPos = transform.position;
		Rect 		extent	= GetComponent<tk2dCamera>().ScreenExtents;
		if( camPos.x < m_bounds.min.x + extent.width/2f ||
		    camPos.x > m_bounds.max.x - extent.width/2f )
		{
			camPos.x = Mathf.Clamp( camPos.x, (m_bounds.min.x + extent.width/2f), (m_bounds.max.x - extent.width/2f) );
			movePos.x = camPos.x;
		}
		if( camPos.y < m_bounds.min.y + extent.height/2f ||
		    camPos.y > m_bounds.max.y - extent.height/2f )
		{
			camPos.y = Mathf.Clamp( camPos.y, (m_bounds.min.y + extent.height/2f), (m_bounds.max.y - extent.height/2f) );
			movePos.y = camPos.y;
		}

		transform.position = camPos;
	}
}
