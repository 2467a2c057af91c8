/*
 * Fires a ray in the caster's facing direction, either as a single shot or as a continuous ray
 * kept alive across calls. rayCtrl holds the continuous ray between calls, and a failed validation
 * or Stop ends it. Hits go through OnInstantAOEDetected.
 */
using System;
using UnityEngine;

public class ActiveSkillRay : ActiveSkillBase
{
	/// <summary>
	/// With isOnlyOneShot, the call fires once and forgets the controller, so each one-shot call
	/// spawns a new ray. Otherwise the first call starts a continuous ray with its last flag true,
	/// and later calls update that same ray with false. Every successful call adds to castCount, so
	/// for a shot-limited skill with 5 shots the sixth call stops the ray.
	/// </summary>
	public bool Cast(float damage, Transform laserFirePoint, Transform casterBodyBase, FaceDirection fireDirection, bool isCritical, bool isOnlyOneShot = true)
    {
        if (!this.ValidateSkillCast())
        {
            if (this.rayCtrl != null)
            {
                this.rayCtrl.StopShooting();
            }
            this.rayCtrl = null;
            return false;
        }
        Vector2 directionFromFaceDirection = this.GetDirectionFromFaceDirection(fireDirection);
        if (this.rayCtrl == null)
        {
            if (this.Skill.OnCastPrefabName != "None")
            {
                GameObject rayGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
                if (rayGO != null)
                {
                    this.rayCtrl = rayGO.GetComponent<RayController>();
                    if (this.rayCtrl != null)
                    {
                        this.targetCount = 0;
                        if (isOnlyOneShot)
                        {
                            this.rayCtrl.ShootOnlyOnceTo(laserFirePoint.GetXY(), casterBodyBase.GetXY(), directionFromFaceDirection, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected);
                            this.rayCtrl = null;
                        }
                        else
                        {
                            this.rayCtrl.ShootContinuousTo(laserFirePoint.GetXY(), casterBodyBase.GetXY(), directionFromFaceDirection, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected, true);
                        }
                        this.castCount++;
                        return true;
                    }
                }
            }
        }
        else
        {
            this.rayCtrl.ShootContinuousTo(laserFirePoint.GetXY(), casterBodyBase.GetXY(), directionFromFaceDirection, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected, false);
            this.castCount++;
            return true;
        }
        return false;
    }

    public override void Stop()
    {
        base.Stop();
        if (this.rayCtrl != null)
        {
            this.rayCtrl.StopShooting();
            this.rayCtrl = null;
        }
    }

    /// <summary>
    /// Diagonals collapse to pure left or right: UpRight and DownRight give (1, 0), and UpLeft and
    /// DownLeft give (-1, 0). A value matching no case gives (0, 0).
    /// </summary>
    private Vector2 GetDirectionFromFaceDirection(FaceDirection direction)
    {
        Vector2 result = Vector2.zero;
        switch (direction)
        {
            case FaceDirection.Up:
                result.y = 1f;
                break;
            case FaceDirection.Right:
                result.x = 1f;
                break;
            case FaceDirection.Down:
                result.y = -1f;
                break;
            case FaceDirection.Left:
                result.x = -1f;
                break;
            case FaceDirection.UpRight:
                result.x = 1f;
                break;
            case FaceDirection.DownRight:
                result.x = 1f;
                break;
            case FaceDirection.DownLeft:
                result.x = -1f;
                break;
            case FaceDirection.UpLeft:
                result.x = -1f;
                break;
        }
        return result;
    }

    private RayController rayCtrl;
}
