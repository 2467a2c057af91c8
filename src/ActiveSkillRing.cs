using System;
using UnityEngine;

/// <summary>
/// Spawns an expanding ring at the fire point. Explosion callbacks share the MaxTargets budget
/// reset here.
/// </summary>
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
            GameObject objectByName = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
            if (objectByName != null)
            {
                ParticleRingController component = objectByName.GetComponent<ParticleRingController>();
                if (component != null)
                {
                    this.targetCount = 0;
                    // Ring grows from 0 to AOERange.
                    Vector2 explodeRange = new Vector2(0f, this.Skill.AOERange);
                    AOEDetector.DetectionType detectionTypeByAOETypeID = AOEDetector.GetDetectionTypeByAOETypeID(this.Skill.TypeOfAOE);
                    component.ExplodeAt(detectionTypeByAOETypeID, firePoint.GetXY(), explodeRange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, new Action<object[]>(this.OnExplosionAOEDetected));
                    this.castCount++;
                    return true;
                }
            }
        }
        return false;
    }
}
