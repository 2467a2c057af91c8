/*
 * Base for detection effects, which stores a completion callback and plays a sound in
 * PlayAnimation. Its static factory picks the particle or the sprite variant by checking which
 * component the named pooled prefab carries.
 */
using System;
using UnityEngine;

public class OnDetectController : MonoBehaviour {
    public Audio sfxAudioId = Audio._None;

    protected Action<GameObject> onCompletedCallback;

    protected virtual void Awake() {

    }

    public virtual void PlayAnimation(Action<GameObject> onCompletedCallback) {
        this.onCompletedCallback = onCompletedCallback;

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);
    }

    protected virtual void OnComplete() {
        if (onCompletedCallback != null) {
            onCompletedCallback(gameObject);
        }
    }

    public static void CreateOnDetectEffect(Vector2 location, string onDetectPrefabName, Action<GameObject> onCompletedCallback, float aoeSize = -1) {
        if (ObjectPoolManager.Instance.CheckObjectHasComponent<ParticleOnDetectController>(onDetectPrefabName)) {
            // The particle path receives a null callback and no aoeSize; only the sprite path gets
            // both.
            ParticleOnDetectController.CreateParticleOnDetectEffect(location, onDetectPrefabName, null);
        } else {
            SpriteOnDetectController.CreateSpriteOnDetectEffect(location, onDetectPrefabName, onCompletedCallback, aoeSize);
        }
    }
}
