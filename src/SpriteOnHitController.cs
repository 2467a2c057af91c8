/*
 * Plays a sprite hit effect: scale grows by growSizeRate while alpha tweens from growAlpha.x to
 * growAlpha.y. If the object has an animator, it also plays a clip chosen by whether the hit was
 * critical. The clip's end or, without an animator, the fade's end returns the object to the pool.
 * OnDisable restores the scale recorded in Awake.
 */
using UnityEngine;

public class SpriteOnHitController : OnHitController
{
    public string[] onHitEffectClipList;
    tk2dSprite sprite;
    tk2dSpriteAnimator animator;
    Vector3 originalSize = Vector3.one;
    public float growSizeRate = 1f;
    public Vector2 growAlpha = Vector2.one;

    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();
        animator = GetComponent<tk2dSpriteAnimator>();
        if (sprite != null)
        {
            // The full Vector3 scale is recorded, so non-uniform authored scales are restored
            // exactly.
            originalSize = sprite.scale;
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Restoring on disable means the next use from the pool grows from the authored size
        // rather than the last grown size.
        SetSize(originalSize);
    }

    public void SetSize(Vector3 size)
    {
        if (sprite != null)
        {
            sprite.scale = size;
        }
    }

    public override void Play(System.Action<GameObject> onCompletedCallback)
    {
        base.Play(onCompletedCallback);
        // There is no null check on sprite here, unlike in Awake.
        Vector3 maxScale = sprite.scale * growSizeRate;
        maxScale.z = 1f;
        Color tmpColor = sprite.color;
        tmpColor.a = growAlpha.x;
        sprite.color = tmpColor;

        tmpColor.a = growAlpha.y;
        DG.Tweening.DOTween.To(() => sprite.scale, x => sprite.scale = x, maxScale, duration).SetUpdate(ignoreTimeScale);
        DG.Tweening.Tween fadeTween = DG.Tweening.DOTween.To(() => sprite.color, x => sprite.color = x, tmpColor, duration).SetUpdate(ignoreTimeScale);
        // The fade ends the effect only when there is no animator; otherwise the clip's end does
        // it.
        if (animator == null)
        {
            fadeTween.OnComplete(OnComplete);
        }

        if (animator != null)
        {
            animator.AnimationCompleted = OnEffectAnimationCompleted;
            animator.StopAndResetFrame();
            if (onHitEffectClipList.Length > 0)
            {
                string clipName = onHitEffectClipList[0];
                // Clip 0 is the normal hit. A critical hit picks at random from the rest, e.g.
                // with 3 clips Random.Range(1, 3) gives index 1 or 2.
                if (onHitEffectClipList.Length > 1 && isCriticalHit)
                {
                    clipName = onHitEffectClipList[UnityEngine.Random.Range(1, onHitEffectClipList.Length)];
                }
                animator.Play(clipName);
            }
        }
    }

    protected override void OnComplete()
    {
        ObjectPoolManager.Instance.RemoveObject(this.gameObject);
        base.OnComplete();
    }

    private void OnEffectAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        // The handler is cleared so this pooled animator does not run it again for an unrelated
        // clip.
        animator.AnimationCompleted = null;
        // With an animator only the clip's end pools the object, without running base.OnComplete.
        ObjectPoolManager.Instance.RemoveObject(animator.gameObject);
    }
}
