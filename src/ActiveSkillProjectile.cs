/*
 * Launches one pooled projectile from a fire point toward a target actor. The projectile carries
 * the skill's AOE data and reports hits to OnInstantAOEDetected.
 */
using System;
using UnityEngine;

public class ActiveSkillProjectile : ActiveSkillBase
{
	public bool Cast(float damage, Transform firePoint, Actor targetActor, bool isCritical)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        if (this.Skill.OnCastPrefabName != "None")
        {
            GameObject projectileGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
            if (projectileGO != null)
            {
                ProjectileController projectile = projectileGO.GetComponent<ProjectileController>();
                if (projectile != null)
                {
                    // In cast-to-location mode the projectile gets the target's positions as
                    // sampled now; otherwise it gets the target's Transforms themselves. castCount
                    // rises only once a projectile has been launched.
                    if (this.Skill.IsCastToLocation)
                    {
                        projectile.ShootTo(firePoint.GetXY(), (Vector2)targetActor.GetBodyBase().position, targetActor.GetBodyBase().GetXY(), this.Skill.TypeOfAOE, this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected);
                    }
                    else
                    {
                        projectile.ShootTo(firePoint.GetXY(), targetActor.GetBody(), targetActor.GetBodyBase(), this.Skill.TypeOfAOE, this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected);
                    }
                    this.castCount++;
                    return true;
                }
            }
        }
        return false;
    }
}
