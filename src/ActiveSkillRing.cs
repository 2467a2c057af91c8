/*
 * Spawns a pooled ring effect at the fire point and makes it explode with the range pair (0,
 * AOERange) in the skill's detection shape. Hits go through OnExplosionAOEDetected with
 * targetCount zeroed first, so MaxTargets limits how many hit-producing callbacks count for this
 * ring.
 */
using System;
using UnityEngine;

public class ActiveSkillRing : ActiveSkillBase
{
	public bool Cast(float damage, Transform firePoint, Actor casterActor, bool isCritical)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        if (this.Skill.OnCastPrefabName != "None")
        {
            GameObject ringGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
            if (ringGO != null)
            {
                ParticleRingController ring = ringGO.GetComponent<ParticleRingController>();
                if (ring != null)
                {
                    this.targetCount = 0;
                    Vector2 explodeRange = new Vector2(0f, this.Skill.AOERange);
                    AOEDetector.DetectionType detectionType = AOEDetector.GetDetectionTypeByAOETypeID(this.Skill.TypeOfAOE);
                    ring.ExplodeAt(detectionType, firePoint.GetXY(), explodeRange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnExplosionAOEDetected);
                    this.castCount++;
                    return true;
                }
            }
        }
        return false;
    }
}
