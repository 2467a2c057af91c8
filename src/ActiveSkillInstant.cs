/*
 * Casts a skill whose area detection fires at a target location, after an optional on-cast
 * particle effect. The effect's delayDetect becomes the detection delay. Results go through
 * OnInstantAOEDetected, which caps them at MaxTargets.
 */
using System;
using UnityEngine;

public class ActiveSkillInstant : ActiveSkillBase
{
	/// <summary>
	/// If OnCastPrefabName is not "None" and a pooled ParticleOnCastController is found, it plays
	/// at castLocation and its delayDetect delays detection; otherwise detection has no delay.
	/// Detection centres on targetLocation, and rectangles use a square of side AOERange. The cast
	/// is counted and returns true whenever a detector was obtained, even if the AOE type maps to
	/// none of the three shapes.
	/// </summary>
	public bool Cast(float damage, Transform castLocation, Transform targetLocation, bool isCritical, bool waitForOnCastAnimation)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        float delay = 0f;
        if (this.Skill.OnCastPrefabName != "None")
        {
            GameObject onCastGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
            if (onCastGO != null)
            {
                this.onCastCtrl = onCastGO.GetComponent<ParticleOnCastController>();
                if (this.onCastCtrl != null)
                {
                    this.onCastCtrl.Play(castLocation);
                    delay = this.onCastCtrl.delayDetect;
                }
            }
        }
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null)
        {
            switch (AOEDetector.GetDetectionTypeByAOETypeID(this.Skill.TypeOfAOE))
            {
                case AOEDetector.DetectionType.Oval:
                    detector.InstantOvalDetectionAt(targetLocation.GetXY(), this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected, delay);
                    break;
                case AOEDetector.DetectionType.Circle:
                    detector.InstantCircleDetectionAt(targetLocation.GetXY(), this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected, delay);
                    break;
                case AOEDetector.DetectionType.Rectangle:
                    detector.InstantRectangleDetectionAt(targetLocation.GetXY(), Vector2.one * this.Skill.AOERange, Vector2.zero, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, this.OnInstantAOEDetected, delay);
                    break;
                default:
                    break;
            }
            this.castCount++;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Unhooks itself before returning the animator's object to the pool, so the pooled object does
    /// not keep this handler.
    /// </summary>
    private void OnCastEffectCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.AnimationCompleted = null;
        ObjectPoolManager.Instance.RemoveObject(animator.gameObject, 0f);
    }

    public override void Clean()
    {
        base.Clean();
        if (this.onCastCtrl != null)
        {
            this.onCastCtrl.Stop();
            this.onCastCtrl = null;
        }
    }

    /// <summary>
    /// Kept so Clean can stop the last effect played; each cast with an on-cast effect overwrites
    /// it.
    /// </summary>
    public ParticleOnCastController onCastCtrl;
}
