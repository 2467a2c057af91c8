/*
 * Drives a tk2d sprite's scale and alpha while the projectile flies. OnEnable snaps the sprite to
 * the start values (the x parts of growSize and growAlpha). Each MoveTo overload starts tweens
 * toward the y parts, then waits for the base movement coroutine to finish. The tweens are tagged
 * with the sprite so OnDisable can kill them.
 */
using System.Collections;

using UnityEngine;

using DG.Tweening;

using Google2u;

[RequireComponent(typeof(tk2dSprite))]
public class SpriteProjectileController : ProjectileController {
    /// <summary>
    /// Seconds the grow tweens take, set apart from how long the base MoveTo takes to travel.
    /// </summary>
    public float growDuration;
    /// <summary>
    /// x is the uniform scale set on enable and y the scale tweened to in flight; z stays 1. For
    /// example (0.5, 2) starts at half size and grows to double.
    /// </summary>
    public Vector2 growSize = Vector2.one;
    public Vector2 growAlpha = Vector2.one;

    private tk2dSprite sprite;

    protected override void Awake() {
        base.Awake();
        sprite = GetComponent<tk2dSprite>();
    }

    protected override void OnEnable() {
        base.OnEnable();
        sprite.scale = new Vector3(growSize.x, growSize.x, 1);

        Color currentColor = sprite.color;
        currentColor.a = growAlpha.x;
        sprite.color = currentColor;
    }

    protected override void OnDisable() {
        base.OnDisable();
        // Kills every tween targeted at the sprite, which is how GrowSpriteSize tags both of its
        // tweens, so nothing keeps animating once the projectile is disabled.
        sprite.DOKill();
    }

    protected override IEnumerator MoveTo(Vector2 targetLocation) {
        GrowSpriteSize();
        yield return StartCoroutine(base.MoveTo(targetLocation));
    }

    protected override IEnumerator MoveTo(Vector2 targetLocation, Vector2 detectorLocation, 
        AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, 
        bool isEffectTriggered, string onDetectPrefabName) {

        GrowSpriteSize();
        yield return StartCoroutine(base.MoveTo(targetLocation, 
            detectorLocation, aoeType, detectionSize, damage, 
            isCritical, isEffectTriggered, onDetectPrefabName));
    }

    protected override IEnumerator MoveTo(Transform targetBody, Transform detectorTransform,
        AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered,
        string onDetectPrefabName) {

        GrowSpriteSize();
        yield return StartCoroutine(base.MoveTo(targetBody, 
            detectorTransform, aoeType, detectionSize,
            damage, isCritical, isEffectTriggered,
            onDetectPrefabName));
    }

    #region Effects

    protected virtual void GrowSpriteSize() {
        // Skips tweening only when both pairs are (1,1), so start and end already match. Otherwise
        // both tweens run, even if only one pair differs.
        if(growSize == Vector2.one && growAlpha == Vector2.one)
            return;

        Color currentColor = sprite.color;
        currentColor.a = growAlpha.y;
        
        // Size
        DOTween.To(()=> sprite.scale, x=> sprite.scale = x, new Vector3(growSize.y, growSize.y, 1), growDuration).SetTarget(sprite);

        // Color
        DOTween.To(() => sprite.color, x => sprite.color = x, currentColor, growDuration).SetTarget(sprite);
    }

    #endregion
}
