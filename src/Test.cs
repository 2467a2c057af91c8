/*
 * Moves the object along a Bezier built from four points while shrinking its sprite. Two endless
 * tweens share the same duration and ease. The first drives animationTime, and its update callback
 * places the object on the curve.
 */
using UnityEngine;
using DG.Tweening;

public class Test : MonoBehaviour {

    public tk2dSprite sprite;

    public Bezier myBezier = null;

    public Ease ease;
    public float animationTime = 0;
    public float duration = 1;

    void Start()
    {
        myBezier = new Bezier(new Vector3(0, 0, 0), new Vector3(0, 2, 0), new Vector3(1, 2, 0), new Vector3(2, 0, 0));

        DOTween.To(()=> animationTime, x => animationTime = x, duration, duration).SetLoops(-1).SetEase(ease).OnUpdate(OnUpdate);
        DOTween.To(()=> sprite.scale, x => sprite.scale = x, Vector3.zero, duration).SetLoops(-1).SetEase(ease);
    }

    void OnUpdate()
    {
        // The ratio gives the fraction of the loop, e.g. animationTime 0.25 with duration 1 gives
        // 0.25.
        float perc = animationTime / duration;
        Vector3 pos = myBezier.GetPointAtTime(perc);

        transform.position = pos;
    }
}
