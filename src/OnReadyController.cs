/*
 * Manages a pooled particle effect. Its factory positions it on a target, Play starts it, and
 * Update returns it to the pool once emission is off and no particles remain.
 */
using System;
using UnityEngine;

public class OnReadyController : EffectController {
    public ParticleSystem target;

    void OnEnable() {
        // Clearing on enable drops particles left over from the object's previous use in the pool.
        target.Clear();
    }

    void Update() {
        if (!target.enableEmission && target.particleCount == 0) {
            Remove();
        }
    }

    public override void Play(Action<GameObject> onCompletedCallback) {
        base.Play(onCompletedCallback);

        target.Play();
    }

    public void Stop() {
        target.Stop();
    }

    public void Remove() {
        ObjectPoolManager.Instance.RemoveObject(gameObject);
    }

    public static OnReadyController CreateOnReadyEffect(Transform target, string prefabName) {
        if (prefabName.Equals("None")) {
            return null;
        }

        GameObject onReady = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
        OnReadyController onReadyCtrl = null;
        if (onReady != null) {
            onReadyCtrl = onReady.GetComponent<OnReadyController>();
            if (onReadyCtrl != null) {
                // This factory does not call Play; the caller must do so.
                onReadyCtrl.SetEffectPosition(target);
            }
        }

        return onReadyCtrl;
    }
}
