/*
 * Places a pooled detection particle at a world position and plays it. The object returns to the
 * pool after its start delay has passed and its particles have died.
 */
using System;
using System.Collections;
using UnityEngine;

public class ParticleOnDetectController : OnDetectController {
    public ParticleSystem target;

    protected override void Awake() {
        base.Awake();

        // The system is stopped on wake so it only runs once PlayAnimation is called.
        target.Stop();
    }

    public override void PlayAnimation(Action<GameObject> onCompletedCallback) {
        base.PlayAnimation(onCompletedCallback);

        target.Play();
        StartCoroutine("Remove");        
    }
  
    IEnumerator Remove() {
		// Waits at least the start delay before polling, or 0.1 s when that delay is zero. For
		// example, a 0.3 s start delay waits 0.3 s.
		if (target.startDelay == 0f) {
			yield return new WaitForSeconds(0.1f);
		} else {
			yield return new WaitForSeconds(target.startDelay);
		}

        yield return StartCoroutine(ParticleSystemEx.WaitForParticlesDead(target));
        ObjectPoolManager.Instance.RemoveObject(gameObject, 0);
    }

    public static void CreateParticleOnDetectEffect(Vector2 location, string onDetectPrefabName, Action<GameObject> onCompletedCallback) {
        if (onDetectPrefabName.Equals("None")) {
            return;
        }

        GameObject onDetect = ObjectPoolManager.Instance.GetObjectByName<GameObject>(onDetectPrefabName, true);
        if (onDetect != null) {
            onDetect.transform.SetXY(location.x, location.y);

            ParticleOnDetectController onDetectCtrl = onDetect.GetComponent<ParticleOnDetectController>();
            if (onDetectCtrl != null) {
                onDetectCtrl.PlayAnimation(onCompletedCallback);
            }
        }
    }
}
