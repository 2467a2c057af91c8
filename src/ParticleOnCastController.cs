/*
 * Plays a particle system together with the base follow-and-timeout behavior, and waits until its
 * particles have died before returning to the pool.
 */
using System.Collections;
using UnityEngine;

public class ParticleOnCastController : OnCastController {
    public ParticleSystem particle;
    public float delayDetect = 0;

    public override void Play(Transform target, float duration) {
        particle.Play();
        // The passed duration is replaced by the particle system's own duration.
        base.Play(target, particle.duration);
    }

    protected override IEnumerator Remove() {
        yield return StartCoroutine(ParticleSystemEx.WaitForParticlesDead(particle));
        yield return StartCoroutine(base.Remove());
    }

    public override void Stop() {
        particle.Stop();
        base.Stop();
    }
}
