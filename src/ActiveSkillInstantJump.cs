/*
 * Makes the caster jump in place, then runs an instant area detection at the target when it lands.
 * Cast starts two yoyo tweens on the model and returns at once. When the position tween completes
 * it calls OnJumpCompleted, which restores the shadow, runs the detection, counts the cast and
 * invokes the caller's callback. The caster and callback are held in fields, so they always
 * describe the most recent Cast.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class ActiveSkillInstantJump : ActiveSkillBase
{
    /// <summary>
    /// The shadow moves to the model's parent so it stays put while the model rises. The sprite
    /// scale grows by modelJumpSizeIncrement times itself (1 doubles it), and the height rises by
    /// jumpHeight. Two Yoyo loops take each tween up and back down, so the landing comes after 2 ×
    /// jumpDuration, which is 2 seconds with the defaults.
    /// </summary>
    public bool Cast(float damage, Transform castLocation, Transform targetLocation, Actor caster, bool isCritical, Action<Actor> onJumpCompleted)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        this.caster = caster;
        this.onJumpCompleted = onJumpCompleted;
        Transform model = caster.ModelController.GetModel();
        Transform modelShadow = model.FindChild("Shadow");
        if (modelShadow != null)
        {
            modelShadow.parent = model.parent;
        }
        Vector3 localPosition = model.localPosition;
        localPosition.y += this.jumpHeight;
        Vector3 peakScale = caster.ModelController.GetSprite().scale;
        peakScale += peakScale * this.modelJumpSizeIncrement;
        DOTween.To(() => caster.ModelController.GetSprite().scale, delegate(Vector3 x)
        {
            caster.ModelController.GetSprite().scale = x;
        }, peakScale, this.jumpDuration).SetEase(Ease.OutQuad).SetLoops(2, LoopType.Yoyo);
        model.DOLocalMove(localPosition, this.jumpDuration, false).SetEase(Ease.OutQuad).SetLoops(2, LoopType.Yoyo).OnComplete(delegate
        {
            // The target position, AOE range and effect roll are read when the jump lands, not
            // when Cast runs. Damage and the critical flag are fixed at cast time.
            this.OnJumpCompleted(model, modelShadow, targetLocation.GetXY(), this.Skill.TypeOfAOE, this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName);
        });
        return true;
    }
    
    /// <summary>
    /// castCount rises and the callback runs only if a detector is obtained. The callback is
    /// cleared after one call, so a later landing cannot repeat it.
    /// </summary>
    private void OnJumpCompleted(Transform model, Transform modelShadow, Vector2 targetLocation, Google2u.AOEType.rowIds aoeType, float aoeRange, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName)
    {
        // modelShadow is null if the model has no "Shadow" child.
        if (modelShadow != null && modelShadow.parent != model)
        {
            modelShadow.parent = model;
            modelShadow.SetLocalXY(0f, 0f);
        }
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null)
        {
            switch (AOEDetector.GetDetectionTypeByAOETypeID(aoeType))
            {
                case AOEDetector.DetectionType.Oval:
                    detector.InstantOvalDetectionAt(targetLocation, aoeRange, damage, isCritical, isEffectTriggered, onDetectPrefabName, this.OnInstantAOEDetected, 0f);
                    break;
                case AOEDetector.DetectionType.Circle:
                    detector.InstantCircleDetectionAt(targetLocation, aoeRange, damage, isCritical, isEffectTriggered, onDetectPrefabName, this.OnInstantAOEDetected, 0f);
                    break;
                case AOEDetector.DetectionType.Rectangle:
                    detector.InstantRectangleDetectionAt(targetLocation, Vector2.one * aoeRange, Vector2.zero, damage, isCritical, isEffectTriggered, onDetectPrefabName, this.OnInstantAOEDetected, 0f);
                    break;
            }
            this.castCount++;
            if (this.onJumpCompleted != null)
            {
                this.onJumpCompleted(this.caster);
                this.onJumpCompleted = null;
            }
        }
    }
    
    private void OnCastEffectCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.AnimationCompleted = null;
        ObjectPoolManager.Instance.RemoveObject(animator.gameObject, 0f);
    }

    public float jumpDuration = 1f;

    public float jumpHeight = 5f;

    public float modelJumpSizeIncrement = 1f;

    private Actor caster;

    private Action<Actor> onJumpCompleted;
}
