/*
 * Plays a particle activate effect scaled to fit the effect's duration, then invokes the
 * completion callback once that duration has passed, without returning the object to the pool
 * itself.
 */
using System;
using System.Collections;
using UnityEngine;

public class ParticleOnActivateController : OnActivateController {
    public ParticleSystem target;

    private RealTimeParticleSystem realTimeparticleSystem;

    private void Awake() {
        realTimeparticleSystem = target.gameObject.AddComponent<RealTimeParticleSystem>();
    }

    public override void Play(Action<GameObject> onCompletedCallback) {
        base.Play(onCompletedCallback);
        // Speed is particle duration divided by effect duration. For example, a 2 s system with a
        // duration of 0.5 plays at 4x, so one cycle fits in the effect's time.
        realTimeparticleSystem.ParticleSystem.playbackSpeed = realTimeparticleSystem.ParticleSystem.duration / duration;

        StopCoroutine("WaitForComplete");
        StartCoroutine("WaitForComplete", duration);
    }

    protected virtual IEnumerator WaitForComplete(float duration) {
        if (ignoreTimeScale) {
            yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(duration));
        } else {
            yield return new WaitForSeconds(duration);
        }

        OnComplete();
    }
}
