/*
 * Transform extensions that reparent an object with its local pose reset, and that set single
 * world or local position axes. Each setter copies the untouched axes from the current position.
 * It replaces a NaN argument with 0 before assigning.
 */
using UnityEngine;

public static class TransformEx
{
	/// <summary>
	/// Makes the child sit exactly on the parent's origin, with no rotation, unit scale and the
	/// parent's layer.
	/// </summary>
	public static void SetTransformParent(this Transform child, Transform parent)
	{
		// Assigning parent keeps the world pose, which is why the local values are reset right
		// after.
		child.parent = parent;
		child.localPosition = Vector3.zero;
		child.localRotation = Quaternion.identity;
		child.localScale = Vector3.one;
        // Only this object's layer changes, and its own children keep theirs.
        child.gameObject.layer = parent.gameObject.layer;
	}

	public static void SetX(this Transform transform, float x)
	{
		if(float.IsNaN(x))
		{
			x = 0;
		}
		// For example, at (1,2,3), SetX(NaN) moves the object to (0,2,3).
		Vector3 pos = new Vector3(x, transform.position.y, transform.position.z);
		transform.position = pos;
	}
	
	public static void SetY(this Transform transform, float y)
	{
		if(float.IsNaN(y))
		{
			y = 0;
		}		
		Vector3 pos = new Vector3(transform.position.x, y, transform.position.z);
		transform.position = pos;
	}
	
	public static void SetZ(this Transform transform, float z)
	{
		if(float.IsNaN(z))
		{
			z = 0;
		}
		Vector3 pos = new Vector3(transform.position.x, transform.position.y, z);
		transform.position = pos;
	}
	
	public static void SetXY(this Transform transform, float x, float y)
	{
		if(float.IsNaN(x))
		{
			x = 0;
		}
		if(float.IsNaN(y))
		{
			y = 0;
		}		
		// Z comes from the current world position.
		Vector3 pos = new Vector3(x,y, transform.position.z);
		transform.position = pos;
	}

    public static Vector2 GetXY(this Transform transform)
    {
        // Drops z from the world position.
        return new Vector2(transform.position.x, transform.position.y);
    }

	public static void SetLocalXY(this Transform transform, float x, float y)
	{
		if(float.IsNaN(x))
		{
			x = 0;
		}
		if(float.IsNaN(y))
		{
			y = 0;
		}		
		// Uses the local position and leaves z as it was.
		Vector3 pos = new Vector3(x,y, transform.localPosition.z);
		transform.localPosition = pos;
	}

	public static void SetLocalX(this Transform transform, float x)
	{
		if(float.IsNaN(x))
		{
			x = 0;
		}
		Vector3 pos = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
		transform.localPosition = pos;
	}
	
	public static void SetLocalY(this Transform transform, float y)
	{
		if(float.IsNaN(y))
		{
			y = 0;
		}		
		Vector3 pos = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
		transform.localPosition = pos;
	}
	
	public static void SetLocalZ(this Transform transform, float z)
	{
		if(float.IsNaN(z))
		{
			z = 0;
		}
		Vector3 pos = new Vector3(transform.localPosition.x, transform.localPosition.y, z);
		transform.localPosition = pos;
	}
}
