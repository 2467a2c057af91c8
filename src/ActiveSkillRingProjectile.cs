/*
 * Fires NumberOfShots projectiles in one cast, one from each point spaced evenly on a unit circle
 * around the caster's body, each flying outward along its spoke. Hits go through
 * OnExplosionAOEDetected, and castCount rises once per projectile.
 */
using System;
using UnityEngine;

public class ActiveSkillRingProjectile : ActiveSkillBase
{
	/// <summary>
	/// Because castCount grows per projectile, a shot-limited skill spends its whole NumberOfShots
	/// in one cast. With 8 shots, one full volley brings castCount to 8, and ValidateSkillCast
	/// refuses the next cast until ResetCastCount.
	/// </summary>
	public bool Cast(float damage, Actor casterActor, bool isCritical)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        bool isShot = false;
        if (this.Skill.OnCastPrefabName != "None")
        {
            Transform body = casterActor.GetBody();
            Vector2 spoke = Vector2.zero;
            Vector2 destination = Vector2.zero;
            Vector2[] firePointsInCircle = this.GetFirePointsInCircle(body.GetXY(), this.Skill.NumberOfShots);
            for (int i = 0; i < firePointsInCircle.Length; i++)
            {
                GameObject projectileGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
                if (projectileGO != null)
                {
                    ProjectileController projectile = projectileGO.GetComponent<ProjectileController>();
                    if (projectile != null)
                    {
                        spoke = firePointsInCircle[i] - body.GetXY();
                        // Fire points sit one unit from the centre, so with the default
                        // rangeFromCenter of 1 the destination equals the fire point; larger
                        // values push it further out.
                        destination = body.GetXY() + spoke.normalized * this.rangeFromCenter;
                        projectile.ShootTo(firePointsInCircle[i], destination, destination, this.Skill.TypeOfAOE, this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnExplosionAOEDetected);
                        this.castCount++;
                        isShot = true;
                    }
                }
                // After one success isShot stays true, so later spawn failures are skipped rather
                // than ending the volley.
                if (!isShot)
                {
                    return isShot;
                }
            }
        }
        return isShot;
    }

    /// <summary>
    /// Returns null for zero or negative counts. Points start at angle 0 and step by 2π/n: with n =
    /// 4 around (2, 3) they are (3, 3), (2, 4), (1, 3) and (2, 2), up to float rounding.
    /// </summary>
    private Vector2[] GetFirePointsInCircle(Vector2 centerPoint, int numberOfFirePoint)
    {
        if (numberOfFirePoint <= 0)
        {
            return null;
        }
        float angleStep = 2f * Mathf.PI / numberOfFirePoint;
        Vector2[] firePoints = new Vector2[numberOfFirePoint];
        for (int i = 0; i < firePoints.Length; i++)
        {
            float x = Mathf.Cos(angleStep * i);
            float y = Mathf.Sin(angleStep * i);
            firePoints[i] = new Vector2(centerPoint.x + x, centerPoint.y + y);
        }
        return firePoints;
    }

    public float rangeFromCenter = 1f;
}
