using UnityEngine;

/// <summary>
/// Screen measures in tk2d camera units while pixel-perfect mode is on, or from Camera.main's
/// orthographic size when it is off.
/// </summary>
public class ScreenManager
{
	#region Static Variable
	private static bool m_tk2dPixelPerfect = true;  
	
	private static tk2dCamera m_camera;
	#endregion
	
	#region GetCamera
	static tk2dCamera GetCamera
	{ 
		get
		{ 
			// The camera is cached after the first lookup, which requires an object tagged
			// "UICamera" that has a tk2dCamera.
			if(m_camera == null) 
			{ 
				m_camera = GameObject.FindGameObjectWithTag("UICamera").GetComponent<tk2dCamera>(); 
			} 			
			return m_camera;
		}
	}
	#endregion
	
	#region Screen Size
	/// <summary>
	/// Gets the width of the screen base on tk2d camera,otherwise use the current aspect.
	/// </summary>
	/// <value>The width.</value>
	public static float Width
	{
		get
		{
			if(m_tk2dPixelPerfect)
			{
				return GetCamera.ScreenExtents.width;
			}
			else
			{
				return Height * Camera.main.aspect;
			}
			
		}
	}
	/// <summary>
	/// Gets the height of the screen base on tk2d camera,otherwise use the current aspect.
	/// </summary>
	/// <value>The height.</value>
	public static float Height
	{
		get
		{
			if(m_tk2dPixelPerfect)
			{
				return GetCamera.ScreenExtents.height;
			}
			else
			{
				return Camera.main.orthographicSize * 2f;
			}
		}
	}
	#endregion
	
	#region Aspect Ratio
	
	/// <summary>
	/// Gets the width of the aspect ratio.
	/// </summary>
	/// <value>The width of the aspect ratio.</value>
	public static float AspectRatioWidth
	{
		// Gives pixels per world unit, so a 1080-pixel screen with 540-unit extents gives 2.
		get
		{
			return Screen.width / Width;		
		}
	}
	
	/// <summary>
	/// Gets the height of the aspect ratio.
	/// </summary>
	/// <value>The height of the aspect ratio.</value>
	public static float AspectRatioHeight
	{
		get
		{
			return Screen.height / Height;	
		}
	}
	#endregion
	
	
	#region Covert UI-WorldPoint
	public static Vector3 UIConvertToWorldPosition(Vector3 mousePoint)
	{
		return GetCamera.GetComponent<Camera>().ScreenToWorldPoint(mousePoint);
	}
	
	public static Vector3 UIConvertToScreenPosition(Vector3 worldPoint)
	{
		return GetCamera.GetComponent<Camera>().WorldToScreenPoint(worldPoint);		
	}
	#endregion
}
