/*
 * Keeps a pooled cast effect on a target transform by copying the target's XY every frame, and can
 * end it after a set duration. Play starts following. A positive duration also plays the sound and
 * starts a timer that calls Stop, and Stop halts both coroutines and returns the object to the
 * pool through the Remove coroutine.
 */
using System.Collections;
using UnityEngine;

public class OnCastController : MonoBehaviour {
    public bool ignoreTimeScale = false;
    public Audio sfxAudioId = Audio._None;

    private Transform target;

    public virtual void Play(Transform target) {
        // A duration of -1 means the effect follows with no sound and no timer until Stop is
        // called.
        Play(target, -1);
    }

    public virtual void Play(Transform target, float duration) {
        this.target = target;
        StartCoroutine("FollowTarget");

        if (duration <= 0) return;

        AudioManager.Instance.PlaySoundEffect(sfxAudioId);

        StopCoroutine("WaitForComplete");
        StartCoroutine("WaitForComplete", duration);
    }

    public virtual void Stop() {
        StopCoroutine("WaitForComplete");
        StopCoroutine("FollowTarget");

        // Coroutines cannot start on an inactive object, so an effect that is already disabled
        // skips Remove.
        if (gameObject.activeSelf) {
            StartCoroutine("Remove");
        }
    }

    protected virtual IEnumerator FollowTarget() {
        while (true) {
            if (transform.GetXY() != target.GetXY()) {
                transform.SetXY(target.GetXY().x, target.GetXY().y);
            }
            yield return 0;
        }
    }

    protected virtual IEnumerator WaitForComplete(float duration) {
        if (ignoreTimeScale) {
            yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(duration));
        } else {
            // WaitForSeconds follows Time.timeScale, and ignoreTimeScale switches to the
            // CoroutineUtil wait instead.
            yield return new WaitForSeconds(duration);
        }

        OnComplete();
    }

    protected void OnComplete() {
        Stop();
    }

    protected virtual IEnumerator Remove() {
        ObjectPoolManager.Instance.RemoveObject(gameObject, 0);

        yield return 0;
    }
}
