/*
 * Provides a factory that takes a named effect from the object pool, places it at a fixed world
 * position and plays it with the given completion callback.
 */
using System;
using UnityEngine;

public class OnActivateController : EffectController {

    public static OnActivateController ShowOnActivateEffect(Vector2 location, string prefabName, Action<GameObject> onCompletedCallback) {
        // The name "None" means no effect. Callers get null here, and also when the pooled object
        // lacks this component.
        if (prefabName.Equals("None")) {
            return null;
        }

        GameObject onActivate = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
        OnActivateController onActivateCtrl = null;
        if (onActivate != null) {
            onActivateCtrl = onActivate.GetComponent<OnActivateController>();
            if (onActivateCtrl != null) {
                onActivateCtrl.SetEffectPosition(location);
                onActivateCtrl.Play(onCompletedCallback);
            }
        }

        return onActivateCtrl;
    }
}
