/*
 * A shop card variant with text on its button and on its icon, and a Buy effect that pops the
 * icon.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using DG.Tweening;

public class PopupShopNewItemCard : PopupShopNewCardBase {

	public tk2dTextMesh m_buttonText;

	public void SetButtonText(string text) {
		Utils.Settk2dTextMesh(m_buttonText, text);
	}
	
	public void SetIconText(string text) {
		m_heroIcon.GetComponent<tk2dUISpriteAdv>().SetText(text);
	}
	
	public void Buy() {
		m_heroIcon.transform.localScale = Vector3.one;
		// From() starts at 1.3 times the size and shrinks back to normal over 0.3 seconds.
		m_heroIcon.transform.DOScale(Vector3.one * 1.3f, 0.3f).From();
	}
}
