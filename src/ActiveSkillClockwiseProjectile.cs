/*
 * Fires one projectile outward from the caster's body through each given fire point. On the first
 * volley after a cast-count reset it also starts an area detection around the caster. Both the
 * projectile distance and the detector's size come from the skill's AOE range, and detection hits
 * go through OnExplosionAOEDetected.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class ActiveSkillClockwiseProjectile : ActiveSkillBase
{
	/// <summary>
	/// Checks IsReady directly rather than calling ValidateSkillCast, so NumberOfShots does not
	/// limit this cast; castCount only gates the detector. Projectiles fire until the first spawn
	/// failure, and the result reflects the last attempt, so an empty fire-point array returns
	/// false.
	/// </summary>
	public bool Cast(float damage, Transform[] firePoints, Actor casterActor, bool isCritical)
    {
        if (!this.Skill.IsReady)
        {
            return false;
        }
        if (this.Skill.OnCastPrefabName == "None")
        {
            return false;
        }
        bool isShot = false;
        foreach (Transform firePoint in firePoints)
        {
            isShot = this.ShootingProjectionFrom(casterActor.GetBody(), firePoint);
            if (!isShot)
            {
                break;
            }
        }
        // Detection runs only while castCount is 0, and castCount rises only when a detector was
        // obtained, so later volleys get no new detection until ResetCastCount. The detector
        // receives the size pair (0, AOERange), colliderTweenDuration and OutExpo easing.
        if (isShot && this.castCount == 0)
        {
            AOEDetector detector = ActiveSkillBase.GetAOEDetector();
            if (detector != null)
            {
                this.targetCount = 0;
                Vector2 fromToSize = new Vector2(0, this.Skill.AOERange);
                switch (AOEDetector.GetDetectionTypeByAOETypeID(this.Skill.TypeOfAOE))
                {
                    case AOEDetector.DetectionType.Oval:
                        detector.DurationOvalDetectAt(casterActor.GetBody().GetXY(), fromToSize, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnExplosionAOEDetected, 0f);
                        break;
                    case AOEDetector.DetectionType.Circle:
                        detector.DurationCircleDetectAt(casterActor.GetBody().GetXY(), fromToSize, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnExplosionAOEDetected, 0f);
                        break;
                    case AOEDetector.DetectionType.Rectangle:
                        detector.DurationRectangleDetectAt(casterActor.GetBody().GetXY(), fromToSize, this.colliderTweenDuration, Ease.OutExpo, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnExplosionAOEDetected, 0f);
                        break;
                }
                this.castCount++;
            }
        }
        return isShot;
    }

    /// <summary>
    /// Aims along the line from the anchor to the fire point and stops half the AOE range past the
    /// fire point. For example, anchor (0, 0), fire point (1, 0) and range 6 give a destination of
    /// (4, 0).
    /// </summary>
    private bool ShootingProjectionFrom(Transform targetAnchor, Transform firePoint)
    {
        Vector2 direction = Vector2.zero;
        Vector2 destination = Vector2.zero;
        GameObject projectileGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
        if (projectileGO != null)
        {
            ProjectileController projectile = projectileGO.GetComponent<ProjectileController>();
            if (projectile != null)
            {
                direction = firePoint.GetXY() - targetAnchor.GetXY();
                destination = firePoint.GetXY() + direction.normalized * this.Skill.AOERange / 2f;
                projectile.ShootTo(firePoint.GetXY(), destination);
                return true;
            }
        }
        return false;
    }

    private float colliderTweenDuration = 1f;
}
