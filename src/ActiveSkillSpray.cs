/*
 * Drives a continuous spray skill. The first successful Cast takes a SprayController from the
 * object pool and starts it, and each later Cast aims that same spray at the target using the
 * skill's area settings. A failed ValidateSkillCast, Stop, ResetCastCount and Clean all end the
 * spray and drop the reference, so the next valid Cast fetches a fresh pooled controller.
 */
using UnityEngine;

public class ActiveSkillSpray : ActiveSkillBase {

    private SprayController sprayCtrl;

    public bool Cast(float damage, Transform firePoint, Actor targetActor, bool isCritical) {
        if (!ValidateSkillCast()) {
            if (sprayCtrl != null) {
                sprayCtrl.StopSpray();
            }
            sprayCtrl = null;
            return false;
        }

        // A spray is started only when none is held. The name "None" means the skill has no cast
        // prefab, and Cast then returns false.
        if (sprayCtrl == null && Skill.OnCastPrefabName != "None") {
            GameObject onCast = ObjectPoolManager.Instance.GetObjectByName<GameObject>(Skill.OnCastPrefabName, true);
            if (onCast != null) {
                sprayCtrl = onCast.GetComponent<SprayController>();
                if (sprayCtrl != null) {
                    sprayCtrl.StartSpray(firePoint, targetActor.GetBodyBase());
                }
            }
        }
        if (sprayCtrl != null) {
            sprayCtrl.ShootTo(firePoint.GetXY(), targetActor.GetBodyBase(), targetActor.GetBodyBase(), Skill.TypeOfAOE, Skill.AOERange,
                damage, isCritical, Skill.IsEffectTriggered, Skill.OnDetectPrefabName, OnInstantAOEDetected);
            castCount++;
            return true;
        }
        return false;
    }

    public override void Stop() {
        base.Stop();

        if (sprayCtrl != null) {
            sprayCtrl.StopSpray();
            sprayCtrl = null;
        }
    }

    public override void ResetCastCount() {
        base.ResetCastCount();

        if (sprayCtrl != null) {
            sprayCtrl.StopSpray();
            sprayCtrl = null;
        }
    }

    public override void Clean() {
        base.Clean();

        if (sprayCtrl != null) {
            sprayCtrl.StopSpray();
            sprayCtrl = null;
        }
    }
}
