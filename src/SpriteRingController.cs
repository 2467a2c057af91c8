using UnityEngine;
using DG.Tweening;

using Google2u;

/// <summary>
/// Blast ring that scales up from zero and fades toward explosionAlpha, then hands itself back to
/// the object pool once the colour tween ends.
/// </summary>
[RequireComponent(typeof(tk2dSprite))]
public class SpriteRingController : RingController {
    public float explosionAlpha = 1.0f;

    private tk2dSprite sprite;
    private Color originalColor = Color.white;
    
    protected override void Awake() {
        base.Awake();
        sprite = GetComponent<tk2dSprite>();
        // Captured once in Awake so Reset can restore the editor colour after a fade has lowered
        // alpha.
        originalColor = sprite.color;
    }

    protected override void Reset() {
        base.Reset();
        sprite.scale = Vector3.zero;
        sprite.color = originalColor;
    }

    public tk2dSprite GetSprite() {
        return sprite;
    }

    public override void ExplodeAt(AOEDetector.DetectionType detectionType, Vector2 explodePosition, Vector2 fromToSize, 
        float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, System.Action<object[]> onDetectionCallback) {
        
        Vector3 explodeSize = new Vector3(fromToSize.y, fromToSize.y, 1.0f);
        // The target colour is read before Reset, so the tween fades from originalColor toward
        // this colour with alpha replaced by explosionAlpha when below 1.
        Color explodeColor = sprite.color;

        if(explosionAlpha < 1.0)
            explodeColor.a = explosionAlpha;

        // Reset sets scale to zero so each explosion grows from nothing, even when the ring is
        // reused while a previous one is showing; that one's tweens are killed first.
        sprite.DOKill();
        Reset();
        transform.SetXY(explodePosition.x, explodePosition.y);
        DOTween.To(()=> sprite.scale, x => sprite.scale = x, explodeSize, explosionDuration).SetEase(Ease.OutQuint).SetTarget(sprite);
        // Only the colour tween carries the completion callback; both tweens share
        // explosionDuration, so the ring returns to the pool once both finish.
        DOTween.To(() => sprite.color, x => sprite.color = x, explodeColor, explosionDuration).SetEase(Ease.OutQuint).SetTarget(sprite).OnComplete(OnTweenCompleted);

        base.ExplodeAt(detectionType, explodePosition, fromToSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
    }

    private void OnTweenCompleted() {
        ObjectPoolManager.Instance.RemoveObject(gameObject);
    }
}
