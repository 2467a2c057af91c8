/*
 * A MonoBehaviour holding helpers for tk2d sprite sizes and text, a blank-string test and a
 * version comparison. Settk2dTextMesh is the shared path the other helpers use to set text. It
 * sets maxChars to the new text's length before committing.
 */
using UnityEngine;

using System;

public class Utils:MonoBehaviour{

	public I GetInterfaceComponent<I>() where I : class 
	{
		// Returns null when no component on this object implements I.
		return GetComponent(typeof(I)) as I; 
	}
	
	public static Vector3 Gettk2dSpriteSize(GameObject go)
	{
		return go.GetComponent<tk2dBaseSprite>().GetBounds().size;
	}
	
	public static Vector3 Gettk2dSpriteUntrimmedSize(GameObject go)
	{
		return go.GetComponent<tk2dBaseSprite>().GetUntrimmedBounds().size;
	}
	
	public static Vector3 Gettk2dSpriteScale(GameObject go)
	{
		return go.GetComponent<tk2dBaseSprite>().scale;
	}

	public static void Settk2dTextMesh(tk2dTextMesh t, string v)
	{
		t.text = v;
		t.maxChars = t.text.Length;
		t.Commit();
	}	

	public static bool IsEmptyOrNull(string text) {
		// Whitespace-only text also counts as empty.
		if (text == null || text.Trim().Equals(string.Empty))
		{
			return true;
		}	
		return false;	
	}
	
	public static int CompareVersion(string v1, string v2)
	{
		// System.Version needs at least two numeric parts, so a value like "1" throws. Parts
		// compare as numbers, so "1.10" against "1.9" gives 1.
		Version version1 = new Version(v1);
		Version version2 = new Version(v2);
		var result = version1.CompareTo(version2);
		// Collapses CompareTo's result to exactly -1, 0 or 1.
		if (result > 0)
		{
			return 1;
		}
		else if (result < 0)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}
}
