/*
 * A ring explosion driven by a particle system. ExplodeAt moves to the spot, plays the particles
 * and starts a removal timer, then runs the base explosion logic.
 */
using System;
using System.Collections;
using UnityEngine;

public class ParticleRingController : RingController {
    public ParticleSystem target;

    /// <summary>
    /// These empty overrides do not call the base, so RingController's Awake and Reset steps are
    /// skipped.
    /// </summary>
    protected override void Awake() {
        /*No Animator*/
    }

    protected override void Reset() {
        /*No Animator*/
    }

    public override void ExplodeAt(AOEDetector.DetectionType detectionType, Vector2 explodePosition, Vector2 fromToSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback) {
        transform.SetXY(explodePosition.x, explodePosition.y);

        target.Play();
        StartCoroutine("WaitForDurationAndRemove");

        base.ExplodeAt(detectionType, explodePosition, fromToSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
    }

    protected virtual IEnumerator WaitForDurationAndRemove() {
        // Waits for RingController's explosionDuration and then for leftover particles, so the
        // object is pooled only after both.
        yield return new WaitForSeconds(explosionDuration);
        yield return StartCoroutine(ParticleSystemEx.WaitForParticlesDead(target));

        ObjectPoolManager.Instance.RemoveObject(gameObject, 0);
    }
}
