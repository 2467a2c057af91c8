/*
 * Spawns hit effects on a target from the pool and carries a critical-hit flag that subclasses
 * read when they play.
 */
using System;
using UnityEngine;

public class OnHitController : EffectController {

    protected bool isCriticalHit = false;

    protected virtual void OnDisable() {
        // Resetting on disable keeps a reused pooled instance from inheriting the previous hit's
        // critical flag.
        isCriticalHit = false;
    }

    public virtual void SetIsCriticalHit(bool isCritical) {
        isCriticalHit = isCritical;
    }

    public static OnHitController ShowOnHitEffect(Transform target, string prefabName, bool isCriticalHit, Action<GameObject> onCompletedCallback = null) {
        if (prefabName.Equals("None")) {
            return null;
        }

        GameObject onHit = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
        OnHitController onHitCtrl = null;
        if (onHit != null) {
            onHitCtrl = onHit.GetComponent<OnHitController>();
            if (onHitCtrl != null) {
                onHitCtrl.SetEffectPosition(target);
                // The flag is set before Play because a subclass such as ParticleOnHitController
                // reads it inside Play.
                onHitCtrl.SetIsCriticalHit(isCriticalHit);
                onHitCtrl.Play(onCompletedCallback);
            }
        }

        return onHitCtrl;
    }
}
