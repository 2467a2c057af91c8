/*
 * Wraps an actor's tk2d sprite model. It plays clips by name, scales playback speed by clip
 * category, sets draw order from the Y position and fades the sprite out. InitializeOnlyOnce must
 * run before the members that use the sprite, animator or attach point. It caches those components
 * from under model and routes the animator's completion and frame-event callbacks to the actions
 * passed in. Whenever a clip is played, the current clip's name picks which of the three speed
 * properties applies. Reset restores alpha, resumes the animator and sets all speeds to 1, and
 * Clean detaches every callback.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class ActorModelController : MonoBehaviourEx {

    public GameObject model;
    public Transform bodyAnchor;

    tk2dSprite sprite;
    tk2dSpriteAnimator animator;
    tk2dSpriteAttachPoint attachPoint;

    Action onAnimationCompletedCallback;
    Action<string> onAnimationTriggeredCallback;
    Action onModelDisappearCompletedCallback;

    public float CommonAnimationPlaybackSpeed { get; set; }
    public float MovingAnimationPlaybackSpeed { get; set; }
    public float AttackAnimationPlaybackSpeed { get; set; }

    void Awake () {
    }

    /// <summary>
    /// Nothing is cached when model is null, which leaves the sprite and animator unset. A null
    /// callback argument keeps whatever action was stored before rather than clearing it.
    /// </summary>
    public void InitializeOnlyOnce(Action animationCompletedCallback, Action<string> animationTriggeredCallback = null, Action modelDisappearCompletedCallback = null)  {
        if(model != null) {
            sprite = model.GetComponentInChildren<tk2dSprite>();
            animator = model.GetComponentInChildren<tk2dSpriteAnimator>();
            attachPoint = model.GetComponentInChildren<tk2dSpriteAttachPoint>();

            // Assigning rather than adding replaces any handler already on the animator, so this
            // controller is the animator's only completion and event listener.
            animator.AnimationCompleted = OnAnimationCompleted;
            animator.AnimationEventTriggered = OnAnimationEventTriggered;

            if(animationCompletedCallback != null) {
                onAnimationCompletedCallback = animationCompletedCallback;
            }

            if(animationTriggeredCallback != null) {
                onAnimationTriggeredCallback = animationTriggeredCallback;
            }

            if(modelDisappearCompletedCallback != null) {
                onModelDisappearCompletedCallback = modelDisappearCompletedCallback;
            }

            CommonAnimationPlaybackSpeed = 1f;
            MovingAnimationPlaybackSpeed = 1f;
            AttackAnimationPlaybackSpeed = 1f;
        }
    }

    /// <summary>
    /// Undoes DisappearModelSlowly by restoring full alpha, resumes a paused animator and puts all
    /// three speeds back to 1.
    /// </summary>
    public void Reset() {
        var color = sprite.color;
        color.a = 1f;
        sprite.color = color;

        animator.Resume();

        CommonAnimationPlaybackSpeed = 1f;
        MovingAnimationPlaybackSpeed = 1f;
        AttackAnimationPlaybackSpeed = 1f;
    }

    public void Clean() {
        animator.AnimationCompleted = null;
        animator.AnimationEventTriggered = null;

        onAnimationCompletedCallback = null;
        onAnimationTriggeredCallback = null;
        onModelDisappearCompletedCallback = null;
    }

    public void PlayAnimation(string animationName) {
        var newAnimationClip = animator.GetClipByName(animationName);
        // While the animator is paused the requested clip is not started, but the speed is still
        // refreshed for whichever clip is current.
        if(!animator.Paused && newAnimationClip != null) {
            animator.Play(newAnimationClip);
        }
        UpdateCurrentAnimationPlaybackSpeed();
    }

    public void PauseCurrentAnimation() {
        animator.Pause();
    }

    public void ResumeAnimation() {
        animator.Resume();
    }

    public void StopAnimation() {
        animator.StopAndResetFrame();
        // The completion callback is invoked directly here, so stopping is reported to the owner
        // the same way as finishing a clip.
        if(onAnimationCompletedCallback != null) {
            onAnimationCompletedCallback();
        }
    }

    public void UpdateCurrentAnimationPlaybackSpeed() {
        // Moving is checked before attack, and common is the fallback. Names must match exactly,
        // so "Front_Move" gets MovingAnimationPlaybackSpeed and "Back_Buff" gets
        // AttackAnimationPlaybackSpeed.
        if(CheckCurrentClipIsMovingAnimation())  {
            SetAnimationClipRate(MovingAnimationPlaybackSpeed);
        } else if(CheckCurrentClipIsAttackAnimation())  {
            SetAnimationClipRate(AttackAnimationPlaybackSpeed);
        } else {
            SetAnimationClipRate(CommonAnimationPlaybackSpeed);
        }
    }  

    public bool IsCurrentClipIsLooping() {
        // Loop, LoopSection and RandomLoop count as looping; any other wrap mode returns false.
        if(animator.CurrentClip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop
            || animator.CurrentClip.wrapMode == tk2dSpriteAnimationClip.WrapMode.LoopSection
            || animator.CurrentClip.wrapMode == tk2dSpriteAnimationClip.WrapMode.RandomLoop
            ) {

            return true;
        }   
        return false;
    }

    void OnAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip) {
        if(onAnimationCompletedCallback != null) {
            onAnimationCompletedCallback();
        }
    }

    void OnAnimationEventTriggered(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo) {
        if(onAnimationTriggeredCallback != null) {
            // The string passed on is the eventInfo of the frame that fired the event.
            onAnimationTriggeredCallback(clip.GetFrame(frameNo).eventInfo);
        }
    }

    public void SetAnimationClipRate(float rate) {
        // Rates of zero or below are raised to 0.01.
        if(rate <= 0) {
            rate = 0.01f;
        }
        animator.ClipFps = 0f;
        animator.ClipFps *= rate;
    }
    
    public bool CheckClipAvailable(string animationName) {
        return animator.GetClipByName(animationName) != null;
    }

    public bool CheckCurrentClipIsMovingAnimation() {
        return CheckClipIsMovingAnimation(animator.CurrentClip.name);
    }

    public bool CheckCurrentClipIsAttackAnimation() {
        return CheckClipIsAttackAnimation(animator.CurrentClip.name);
    }

    public bool CheckClipIsMovingAnimation(string animationName) {
        switch(animationName) {
            case "Side_Move":
            case "Front_Move":
            case "Back_Move":
                return true;
                
            default:
                return false;
        }
    }

    public bool CheckClipIsAttackAnimation(string animationName) {
        // Skill and Buff clips count as attack animations too. The diagonal directions have Attack
        // and Skill entries but no Buff.
        switch(animationName) {
            case "Side_Attack":
            case "Side_Skill":
            case "Side_Buff":

            case "Front_Attack":
            case "Front_Skill":
            case "Front_Buff":

            case "Back_Attack":
            case "Back_Skill":
            case "Back_Buff":

            case "FrontDiagonal_Attack":
            case "FrontDiagonal_Skill":

            case "BackDiagonal_Attack":
            case "BackDiagonal_Skill":
                return true;
                
            default:
                return false;
        }
    }

    public Transform GetModel() {
        return model.transform;
    }

    public Transform GetBody() {
        return bodyAnchor;
    }

    public tk2dSprite GetSprite() {
        return sprite;
    }

    public bool HasAttachPoint  {
        get  {
            // True only when the attach point component exists and lists at least one point.
            if(attachPoint != null && attachPoint.attachPoints.Count > 0)  {
                return true;
            }
            return false;
        }
    }

    public List<Transform> GetAttachPoints() {
        if(attachPoint != null) {
            return attachPoint.attachPoints;
        }
        return null;
    }

    public Transform GetAttachPointByName(string attachPointName) {
        if(attachPoint != null) {
            foreach(var point in attachPoint.attachPoints) {
                // The first point whose name matches exactly wins. Null is returned when none
                // matches or there is no attach point component.
                if(attachPointName.Equals(point.name)) {
                    return point;
                }
            }
        }
        return null;
    }

    public int RefreshModelLayer(float YAxisValue) {
        // The order is Y times -10, truncated toward zero, so a larger Y gives a smaller order: Y
        // = 3 gives -30 and Y = 0.5 gives -5.
        sprite.SortingOrder = (int)(YAxisValue * -10);
        return sprite.SortingOrder;
    }

    public void DisappearModelSlowly(float duration) {
        var newColor = sprite.color;
        newColor.a = 0f;

        // Only alpha is tweened, from the current color to 0 with InSine easing over duration. The
        // disappear callback fires on completion, and Reset sets alpha back to 1.
        DOTween.To(() => sprite.color, x => sprite.color = x, newColor, duration).SetEase(Ease.InSine).OnComplete(OnTweenCompleted);
    }

    void OnTweenCompleted() {
        if(onModelDisappearCompletedCallback != null) {
            onModelDisappearCompletedCallback();
        }
    }
}
