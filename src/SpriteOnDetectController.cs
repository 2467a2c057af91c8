/*
 * Shows a pooled sprite effect where a detection hit lands. It either plays its animation clip to
 * the end or plays the clip while tweening scale and alpha. CreateSpriteOnDetectEffect fetches the
 * effect from the pool, places it, optionally resizes it and starts it. OnEnable puts back the
 * scale recorded in Awake.
 */
using UnityEngine;

public class SpriteOnDetectController : OnDetectController
{
    public float growDuration;
    tk2dSpriteAnimator animator;
    tk2dSprite sprite;
    float spriteOriginalSize = 1f;
    public float growSizeRate = 1f;
    public Vector2 growAlpha = Vector2.one;

    protected override void Awake()
    {
        base.Awake();
        animator = GetComponent<tk2dSpriteAnimator>();
        sprite = GetComponent<tk2dSprite>();
        if (sprite != null)
        {
            // Only the x scale is kept, so the restored size is always uniform even if the sprite
            // was authored with unequal axes.
            spriteOriginalSize = sprite.scale.x;
        }
    }

    void OnEnable()
    {
        // Undoes a previous SetSize or grow tween each time the object is enabled.
        SetSize(spriteOriginalSize);
    }

    public void SetSize(float size)
    {
        if (sprite != null)
        {
            sprite.scale = new Vector3(size, size, 1f);
        }
    }

    public override void PlayAnimation(System.Action<GameObject> onCompletedCallback)
    {
        base.PlayAnimation(onCompletedCallback);
        // A growDuration of zero or less means the clip's end alone finishes the effect.
        if (growDuration <= 0f)
        {
            if (animator != null)
            {
                animator.StopAndResetFrame();
                animator.AnimationCompleted = OnAnimationCompleted;
                animator.Play();
            }
        }
        else
        {
            if (animator != null)
            {
                animator.StopAndResetFrame();
                animator.Play();
                // The field is overwritten with the clip length, e.g. 12 frames at 24 fps gives
                // 0.5 seconds. Later calls then keep using that value.
                growDuration = animator.CurrentClip.frames.Length / animator.CurrentClip.fps;
            }
            if (sprite != null)
            {
                Color tmpColor = sprite.color;
                // The grow target starts from the current scale, so a size set by SetSize is
                // scaled by growSizeRate too.
                Vector3 maxScale = sprite.scale * growSizeRate;
                maxScale.z = 1f;
                tmpColor.a = growAlpha.x;
                sprite.color = tmpColor;

                tmpColor.a = growAlpha.y;
                DG.Tweening.DOTween.To(() => sprite.scale, x => sprite.scale = x, maxScale, growDuration);
                DG.Tweening.DOTween.To(() => sprite.color, x => sprite.color = x, tmpColor, growDuration).OnComplete(OnComplete);
            }
        }
    }

    private void OnAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        // The handler is cleared before OnComplete, so a later clip on the same animator does not
        // finish this effect again.
        animator.AnimationCompleted = null;
        OnComplete();
    }

    public static void CreateSpriteOnDetectEffect(Vector2 location, string onDetectPrefabName, System.Action<GameObject> onCompletedCallback, float aoeSize = -1f)
    {
        // "None" is a reserved name meaning no effect is shown.
        if (onDetectPrefabName.Equals("None"))
        {
            return;
        }

        GameObject onDetectEffect = ObjectPoolManager.Instance.GetObjectByName<GameObject>(onDetectPrefabName);
        if (onDetectEffect != null)
        {
            onDetectEffect.transform.SetXY(location.x, location.y);

            SpriteOnDetectController onDetectComponent = onDetectEffect.GetComponent<SpriteOnDetectController>();
            if (onDetectComponent != null)
            {
                // The default aoeSize of -1 keeps the size restored in OnEnable.
                if (aoeSize > 0)
                {
                    onDetectComponent.SetSize(aoeSize);
                }
                onDetectComponent.PlayAnimation(onCompletedCallback);
            }
        }
    }
}
