/*
 * Wraps a pooled particle effect. Its factory places it on a target, a separate Play call starts
 * it, and Update returns it to the pool once the particle system is no longer alive.
 */
using System;
using UnityEngine;

public class OnUpgradeController : EffectController {
    public ParticleSystem target;

    void OnEnable() {
        target.Clear();
    }

    void Update() {
        // This is checked every frame, so the system must be playing or hold particles by the
        // first Update after enabling, or the object goes back to the pool at once.
        if (!target.IsAlive()) {
            Remove();
        }
    }

    public override void Play(Action<GameObject> onCompletedCallback) {
        base.Play(onCompletedCallback);

        target.Play();
    }

    public void Remove() {
        ObjectPoolManager.Instance.RemoveObject(gameObject);
    }

    public static OnUpgradeController CreateOnUpgradeEffect(Transform target, string prefabName) {
        if (prefabName.Equals("None")) {
            return null;
        }

        GameObject onUpgrade = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
        OnUpgradeController onUpgradeCtrl = null;
        if (onUpgrade != null) {
            onUpgradeCtrl = onUpgrade.GetComponent<OnUpgradeController>();
            if (onUpgradeCtrl != null) {
                onUpgradeCtrl.SetEffectPosition(target);
            }
        }

        return onUpgradeCtrl;
    }
}
