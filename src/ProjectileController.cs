/*
 * Moves a pooled projectile toward a point or a moving target at a fixed speed, turning it to face
 * its heading each frame, and returns it to the pool on arrival. The plain ShootTo only travels.
 * The two detection overloads store a callback and, on arrival, run an instant oval, circle or
 * rectangle area check through the shared AOEDetector before pooling. Each ShootTo places the
 * projectile at the fire position, starts the matching MoveTo coroutine and plays the sound.
 */
using System;
using System.Collections;
using Google2u;
using UnityEngine;

public class ProjectileController : MonoBehaviour {
    /// <summary>
    /// Units moved per second; each frame advances travelSpeed * Time.deltaTime toward the target.
    /// </summary>
    public float travelSpeed = 10f;

    public bool ignoreTimeScale = false;

    /// <summary>
    /// Set by the detection overloads of ShootTo and passed to the AOEDetector on arrival; the
    /// plain overload leaves it unchanged.
    /// </summary>
    private Action<object[]> onCompletedCallback;
    public Audio sfxAudioId = Audio._None;

    protected virtual void Awake() {

    }

    protected virtual void OnEnable() {

    }

    protected virtual void OnDisable() {
        // Clearing on disable stops a reused pooled instance from firing the previous shot's
        // callback.
        onCompletedCallback = null;
    }

    public virtual void ShootTo(Vector2 firePosition, Vector2 targetLocation) {
        transform.SetXY(firePosition.x, firePosition.y);

        StartCoroutine(MoveTo(targetLocation));

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    public virtual void ShootTo(Vector2 firePosition, Vector2 targetLocation, Vector2 detectorLocation, AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback) {
        transform.SetXY(firePosition.x, firePosition.y);

        this.onCompletedCallback = onDetectionCallback;
        StartCoroutine(MoveTo(targetLocation, detectorLocation, aoeType, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName));

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    public virtual void ShootTo(Vector2 firePosition, Transform targetBody, Transform detectorTransform, AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName, Action<object[]> onDetectionCallback) {
        transform.SetXY(firePosition.x, firePosition.y);

        this.onCompletedCallback = onDetectionCallback;
        // Unlike the Vector2 overload, this one reads the destination from the transforms every
        // frame and the detector point only on arrival, so the shot follows a moving target.
        StartCoroutine(MoveTo(targetBody, detectorTransform, aoeType, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName));

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    protected virtual IEnumerator MoveTo(Vector2 targetLocation) {
        float distance = Vector2.Distance(transform.GetXY(), targetLocation);
        while (distance > 0) {
            Vector2 direction = targetLocation - transform.GetXY();
            // Vector2.Angle returns an unsigned angle from 0 to 180, so direction.y supplies the
            // sign. A heading of (0,-1) gives 90 degrees about Vector3.back, which is a z rotation
            // of -90.
            transform.localEulerAngles = Vector2.Angle(Vector2.right, direction) * (direction.y > 0 ? Vector3.forward : Vector3.back);

            // The Lerp factor is the step divided by the remaining distance, so each frame moves a
            // fixed step. With speed 10, deltaTime 0.02 and distance 5, t = 0.04 and the
            // projectile moves 0.2 units. Once the step exceeds the distance, Lerp clamps t to 1
            // and lands exactly on the target, which ends the loop.
            Vector2 newPosition = Vector2.Lerp(transform.GetXY(), targetLocation, travelSpeed * Time.deltaTime / distance);
            transform.SetXY(newPosition.x, newPosition.y);

            distance = Vector2.Distance(transform.GetXY(), targetLocation);
            yield return 0;
        }

		// A plain shot just returns to the pool on arrival, with no area check.
		ObjectPoolManager.Instance.RemoveObject(gameObject, 0);
    }

    protected virtual IEnumerator MoveTo(Vector2 targetLocation, Vector2 detectorLocation, AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName) {
        float distance = Vector2.Distance(transform.GetXY(), targetLocation);
        while (distance > 0) {
            Vector2 direction = targetLocation - transform.GetXY();
            transform.localEulerAngles = Vector2.Angle(Vector2.right, direction) * (direction.y > 0 ? Vector3.forward : Vector3.back);

            Vector2 newPosition = Vector2.Lerp(transform.GetXY(), targetLocation, travelSpeed * Time.deltaTime / distance);
            transform.SetXY(newPosition.x, newPosition.y);

            distance = Vector2.Distance(transform.GetXY(), targetLocation);
            yield return 0;
        }

        // The detector comes from ActiveSkillBase. If none is available, the area check is skipped
        // but the projectile is still pooled.
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null) {
            // Detection types other than these three match no case and run no check.
            AOEDetector.DetectionType detectionType = AOEDetector.GetDetectionTypeByAOETypeID(aoeType);
            switch (detectionType) {
                case AOEDetector.DetectionType.Oval:
                    detector.InstantOvalDetectionAt(detectorLocation, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;

                case AOEDetector.DetectionType.Circle:
                    detector.InstantCircleDetectionAt(detectorLocation, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;

                case AOEDetector.DetectionType.Rectangle:
                    // The size is passed as (detectionSize, detectionSize), so a size of 2 gives
                    // (2, 2).
                    detector.InstantRectangleDetectionAt(detectorLocation, Vector2.one * detectionSize, Vector2.zero, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;
            }
        }
		ObjectPoolManager.Instance.RemoveObject(gameObject, 0);
    }

    protected virtual IEnumerator MoveTo(Transform targetBody, Transform detectorTransform, AOEType.rowIds aoeType, float detectionSize, float damage, bool isCritical, bool isEffectTriggered, string onDetectPrefabName) {
        // Distance is measured to the target's current position, so a moving target lengthens or
        // shortens the flight.
        float distance = Vector2.Distance(transform.GetXY(), targetBody.GetXY());
        while (distance > 0) {
            Vector2 direction = targetBody.GetXY() - transform.GetXY();
            transform.localEulerAngles = Vector2.Angle(Vector2.right, direction) * (direction.y > 0 ? Vector3.forward : Vector3.back);

            Vector2 newPosition = Vector2.Lerp(transform.GetXY(), targetBody.GetXY(), travelSpeed * Time.deltaTime / distance);
            transform.SetXY(newPosition.x, newPosition.y);

            distance = Vector2.Distance(transform.GetXY(), targetBody.GetXY());
            yield return 0;
        }

        // This is read only after arrival, so the check happens where the detector transform is at
        // impact, not where it was at launch.
        Vector2 detectorLocation = detectorTransform.GetXY();
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();
        if (detector != null) {
            AOEDetector.DetectionType detectionType = AOEDetector.GetDetectionTypeByAOETypeID(aoeType);
            switch (detectionType) {
                case AOEDetector.DetectionType.Oval:
                    detector.InstantOvalDetectionAt(detectorLocation, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;

                case AOEDetector.DetectionType.Circle:
                    detector.InstantCircleDetectionAt(detectorLocation, detectionSize, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;

                case AOEDetector.DetectionType.Rectangle:
                    detector.InstantRectangleDetectionAt(detectorLocation, Vector2.one * detectionSize, Vector2.zero, damage, isCritical, isEffectTriggered, onDetectPrefabName, onCompletedCallback);
                    break;
            }
        }

		ObjectPoolManager.Instance.RemoveObject(gameObject, 0);
    }
}
