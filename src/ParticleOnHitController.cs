/*
 * Plays a hit particle effect and hides the special-effect text particle on non-critical hits. A
 * timed effect fires the completion callback after its duration, then stops emission and returns
 * to the pool once its particles die.
 */
using System;
using System.Collections;
using UnityEngine;

public class ParticleOnHitController : OnHitController {
    public ParticleSystem target;
    public ParticleSystem specialEffectTextParticle;

    void Awake() {
        target.Stop();
    }

    public override void Play(Action<GameObject> onCompletedCallback) {
        base.Play(onCompletedCallback);

        target.Play();

        if (!isCriticalHit && specialEffectTextParticle != null) {
            specialEffectTextParticle.Stop();
        }

        // Looping effects, and those without a positive duration, get no timer and last until Stop
        // is called.
        if (isLoop || duration <= 0) return;

        StopCoroutine("WaitForComplete");
        StartCoroutine("WaitForComplete", duration);
    }

    public void Stop() {
        StopCoroutine("WaitForComplete");

        target.Stop();
        StartCoroutine("Remove");
    }

    protected virtual IEnumerator WaitForComplete(float duration) {
        if (ignoreTimeScale) {
            yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(duration));
        } else {
            yield return new WaitForSeconds(duration);
        }

        OnComplete();
    }

    protected override void OnComplete() {
        base.OnComplete();

        // The callback runs before Stop, while the effect is still emitting.
        Stop();
    }

    IEnumerator Remove() {
        yield return StartCoroutine(ParticleSystemEx.WaitForParticlesDead(target));
        ObjectPoolManager.Instance.RemoveObject(gameObject);
    }
}
