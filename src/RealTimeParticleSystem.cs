/*
 * Advances its particle system by real elapsed time each frame, so it keeps playing when the time
 * scale is zero. It destroys its object once the system's clock has passed the duration and no
 * particles are left. Awake caches the system before Update uses it.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class RealTimeParticleSystem : MonoBehaviour
{
    public ParticleSystem ParticleSystem { get; private set; }

    float lastTime;

    void Awake()
    {
        ParticleSystem = GetComponent<ParticleSystem>();
    }
    // Use this for initialization
    void Start()
    {
        lastTime = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        var newTime = Time.realtimeSinceStartup;
        var dt = newTime - lastTime;

        // Calling Simulate with restart set to false continues from the current state, and
        // withChildren advances child systems too.
        ParticleSystem.Simulate(dt, true, false);
        lastTime = Time.realtimeSinceStartup;

        // With ignoreTimeScale set, the check uses only time and particle count, and withChildren
        // plays no part.
        if (!ParticleSystemEx.IsAlive(ParticleSystem, true, true))
        {
            Destroy();
        }
    }

    public void Destroy()
    {
        GameObject.Destroy(ParticleSystem.gameObject);
    }
}
