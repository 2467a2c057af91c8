/*
 * Plays a sprite's activate effect by tweening its uniform scale and alpha from each pair's x
 * value to its y value over the inherited duration. It then pools the object. Without a tk2dSprite
 * no tween starts, so this class never calls OnComplete.
 */
using UnityEngine;

public class SpriteOnActivateController : OnActivateController
{
    tk2dSprite sprite;
    public Vector2 growSize = Vector2.one;
    public Vector2 growAlpha = Vector2.one;

    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();
    }

    public override void Play(System.Action<GameObject> onCompletedCallback)
    {
        base.Play(onCompletedCallback);
        if (sprite != null)
        {
            Color tmpColor = sprite.color;
            // The Vector2 fields are from/to pairs: with growSize (0.5, 2) the scale jumps to 0.5
            // and tweens up to 2.
            Vector3 minScale = new Vector3(growSize.x, growSize.x, 1f), maxScale = new Vector3(growSize.y, growSize.y, 1f);
            sprite.scale = minScale;
            tmpColor.a = growAlpha.x;
            sprite.color = tmpColor;

            tmpColor.a = growAlpha.y;
            DG.Tweening.DOTween.To(() => sprite.scale, x => sprite.scale = x, maxScale, duration).SetUpdate(ignoreTimeScale).SetEase(DG.Tweening.Ease.OutExpo);
            // Only the colour tween carries the completion callback; both tweens share the same
            // duration and ease.
            DG.Tweening.DOTween.To(() => sprite.color, x => sprite.color = x, tmpColor, duration).SetUpdate(ignoreTimeScale).SetEase(DG.Tweening.Ease.OutExpo).OnComplete(OnComplete);
        }
    }

    protected override void OnComplete()
    {
        ObjectPoolManager.Instance.RemoveObject(this.gameObject);
        base.OnComplete();
    }
}
