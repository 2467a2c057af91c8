/*
 * On start, scales the transform to mToScale and back forever, with each direction taking
 * m_duration.
 */
using UnityEngine;

using DG.Tweening;

public class tk2dAutoScaleTween : MonoBehaviour {
    public float m_duration;
    public Vector3 mToScale = Vector3.one;
    void Start () {
        var tweener = transform.DOScale(mToScale, m_duration);
        tweener.SetLoops(-1, LoopType.Yoyo);
	}	
}
