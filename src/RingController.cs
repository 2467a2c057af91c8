/*
 * Plays a sound and, after an optional delay, starts a timed area detection through the shared AOE
 * detector. The detection grows over explosionDuration with an OutQuint ease. Awake and Reset are
 * empty virtual hooks for subclasses.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System;


public class RingController : MonoBehaviour
{
    public Audio sfxAudioId;
    public float explosionDelay;
    public float explosionDuration = 1f;


    protected virtual void Awake()
    {

    }

    protected virtual void Reset()
    {

    }

    public virtual void ExplodeAt(AOEDetector.DetectionType detectionType, Vector2 explodePosition, Vector2 fromToSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        StartCoroutine(ExplodeCollider(detectionType, explodePosition, fromToSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback));
        // The sound plays at once, while the detection waits explosionDelay, so with a delay the
        // sound comes first.
        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    protected IEnumerator ExplodeCollider(AOEDetector.DetectionType detectionType, Vector2 explodePosition, Vector2 fromToSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback)
    {
        // A zero or negative delay skips the wait, and detection starts in the same frame as
        // ExplodeAt.
        if (explosionDelay > 0)
        {
            yield return new WaitForSeconds(explosionDelay);
        }
        // If no detector is available, the coroutine ends without detecting anything.
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null)
        {
            // The shape picks the detector method, and each one gets the same size, duration and
            // OutQuint ease. Any other shape value does nothing.
            switch (detectionType)
            {
                case AOEDetector.DetectionType.Oval:
                    detector.DurationOvalDetectAt(explodePosition, fromToSize, explosionDuration, Ease.OutQuint, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
                    break;
                case AOEDetector.DetectionType.Circle:
                    detector.DurationCircleDetectAt(explodePosition, fromToSize, explosionDuration, Ease.OutQuint, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
                    break;
                case AOEDetector.DetectionType.Rectangle:
                    detector.DurationRectangleDetectAt(explodePosition, fromToSize, explosionDuration, Ease.OutQuint, damage, isCritical, isEffectTriggered, onDetectPrefabName, onDetectionCallback);
                    break;
                default:
                    break;
            }
        }
    }
}
