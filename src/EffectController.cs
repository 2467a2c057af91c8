/*
 * Base for pooled effects. Play stores a completion callback and plays the configured sound,
 * subclasses call OnComplete when they finish, and OnComplete hands the effect's GameObject to
 * that callback.
 */
using System;
using UnityEngine;

public class EffectController : MonoBehaviour {
    public float duration = 1.0f;
    public bool isRequiredParent = true;
    public bool isLoop = false;
    public bool ignoreTimeScale = false;
    public Audio sfxAudioId = Audio._None;

    protected Action<GameObject> onCompletedCallback;

    public virtual void Play(Action<GameObject> onCompletedCallback) {
        this.onCompletedCallback = onCompletedCallback;

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    public void SetEffectPosition(Transform parentTarget) {
        if (isRequiredParent) {
            transform.SetTransformParent(parentTarget);
        } else {
            // Without parenting, the position is copied once, so the effect stays where the target
            // was instead of following it.
            SetEffectPosition(parentTarget.GetXY());
        }
    }

    public void SetEffectPosition(Vector2 targetPosition) {
        transform.SetXY(targetPosition.x, targetPosition.y);
    }

    protected virtual void OnComplete() {
        if (onCompletedCallback != null) {
            onCompletedCallback(gameObject);
        }
    }
}
