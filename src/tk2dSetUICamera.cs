/*
 * On Awake, points the required camera anchor at the Camera on the object tagged m_uiCameraTag, if
 * such an object is found.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dCameraAnchor))]
public class tk2dSetUICamera : MonoBehaviour {
	[HideInInspector] public int	m_index;
	[HideInInspector] public string m_uiCameraTag;

	void Awake() {
		GameObject uiCameraObj = GameObject.FindWithTag(m_uiCameraTag);
		// When no object carries the tag, the anchor keeps its current camera.
		if (uiCameraObj != null)
		{
			GetComponent<tk2dCameraAnchor>().AnchorCamera = uiCameraObj.GetComponent<Camera>();    
		}
	}
}
