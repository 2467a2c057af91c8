/*
 * Run from the context menu, this sets the render queue of every shared material under target to
 * renderOrder, which affects every object that uses those materials.
 */
using UnityEngine;

public class RenderOrderAdjuster : MonoBehaviour {
	public GameObject target;
	public int renderOrder;
	[ContextMenu("Update Render Order")]
	public void UpdateRenderOrder () {
		var renderers = target.GetComponentsInChildren<Renderer>();
		foreach (var item in renderers) {
			item.sharedMaterial.renderQueue = renderOrder;
		}
	}
}
