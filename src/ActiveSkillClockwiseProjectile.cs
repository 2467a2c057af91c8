using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Fires one projectile per fire point outward from the caster, plus one growing area detection
/// centred on the caster for the first cast only.
/// </summary>
public class ActiveSkillClockwiseProjectile : ActiveSkillBase
{
	/// <summary>
	/// Checks only IsReady, not the shot limit, so repeated calls keep firing projectiles.
	/// </summary>
	public bool Cast(float damage, Transform[] firePoints, Actor casterActor, bool isCritical)
    {
        if (!this.Skill.IsReady)
        {
            return false;
        }
        if (!(this.Skill.OnCastPrefabName != "None"))
        {
            return false;
        }
        bool flag = false;
        // Stops at the first fire point that fails to spawn. Earlier projectiles are already
        // fired, but the method then reports failure.
        foreach (Transform firePoint in firePoints)
        {
            flag = this.ShootingProjectionFrom(casterActor.GetBody(), firePoint);
            if (!flag)
            {
                break;
            }
        }
        // Since castCount only rises here, later casts never run the area detection again until
        // ResetCastCount.
        if (flag && this.castCount == 0)
        {
            AOEDetector aoedetector = ActiveSkillBase.GetAOEDetector();
            if (aoedetector != null)
            {
                this.targetCount = 0;
                AOEDetector.DetectionType detectionTypeByAOETypeID = AOEDetector.GetDetectionTypeByAOETypeID(this.Skill.TypeOfAOE);
                // Area grows from radius 0 to AOERange over colliderTweenDuration.
                Vector2 vector = new Vector2(0, this.Skill.AOERange);
                switch (detectionTypeByAOETypeID)
                {
                    case AOEDetector.DetectionType.Oval:
                        aoedetector.DurationOvalDetectAt(casterActor.GetBody().GetXY(), vector, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, new Action<object[]>(this.OnExplosionAOEDetected), 0f);
                        break;
                    case AOEDetector.DetectionType.Circle:
                        aoedetector.DurationCircleDetectAt(casterActor.GetBody().GetXY(), vector, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, new Action<object[]>(this.OnExplosionAOEDetected), 0f);
                        break;
                    case AOEDetector.DetectionType.Rectangle:
                        aoedetector.DurationRectangleDetectAt(casterActor.GetBody().GetXY(), (Vector4)vector, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, new Action<object[]>(this.OnExplosionAOEDetected), 0f);
                        break;
                }
                this.castCount++;
            }
        }
        return flag; 
    }

    private bool ShootingProjectionFrom(Transform targetAnchor, Transform firePoint)
    {
        Vector2 vector = Vector2.zero;
        Vector2 b = Vector2.zero;
        GameObject objectByName = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
        if (objectByName != null)
        {
            ProjectileController component = objectByName.GetComponent<ProjectileController>();
            if (component != null)
            {
                vector = firePoint.GetXY() - targetAnchor.GetXY();
                // Travels half the AOE range outward along the line from the body anchor through
                // the fire point. A fire point at the anchor gives a zero direction and no travel.
                b = firePoint.GetXY() + vector.normalized * this.Skill.AOERange / 2f;
                component.ShootTo(firePoint.GetXY(), b);
                return true;
            }
        }
        return false;
    }

    private float colliderTweenDuration = 1f;
}
