/*
 * Particle-system extensions: a liveness check that can ignore time scale, and a coroutine that
 * waits for a non-looping system to finish.
 */
using UnityEngine;
using System.Collections;

public static class ParticleSystemEx {    
    public static bool IsAlive(this ParticleSystem ps, bool withChildren = false, bool ignoreTimeScale = false)
    {
        if (ignoreTimeScale)
        {
            // Judged by the system's own clock, so a system counts as alive until time reaches
            // duration and no particles remain.
            return !(ps.time >= ps.duration && ps.particleCount == 0);
        }
        else
        {
            return ps.IsAlive(withChildren);
        }
    }

    public static IEnumerator WaitForParticlesDead(this ParticleSystem ps)
    {
        // Keeps waiting while a playing, non-looping system is before its end, or while any
        // particle remains.
        while (ps.isPlaying && !ps.loop && ps.time < ps.duration || ps.particleCount > 0)
        {
            yield return 0;
        }
    }
}
