/*
 * Fades m_text from its starting color to fully transparent and back forever, with each direction
 * taking duration.
 */
using UnityEngine;
using DG.Tweening;

public class tk2dTextMeshAutoAlpha : MonoBehaviour {
	public tk2dTextMesh m_text;
	public float duration;
	// Use this for initialization
	void Start () {
		Color toColor = m_text.color;
		toColor.a = 0;
		DOTween.To(() => m_text.color, (x) => m_text.color = x, toColor, duration).SetLoops(-1, LoopType.Yoyo);
	}
}
