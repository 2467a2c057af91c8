/*
 * Shakes this transform's position with DOTween, using the configured duration, strength and
 * vibration and fading out as it goes. It can call a callback once the shake completes.
 */
using UnityEngine;

using DG.Tweening;

public class ShakeEffect : MonoBehaviour
{
    public float duration = 1f;
    public float shakeStrength = 1f;
    public int shakeVibration = 30;

    readonly Vector3 SHAKE_DELTA = new Vector3(1, 1, 0);

    System.Action onShakeCompletedCallback;

    public void Shaking(System.Action onShakeCompletedCallback = null)
    {
        // The callback is stored on the component, so a later call replaces the callback that an
        // earlier, still-running shake will invoke.
        this.onShakeCompletedCallback = onShakeCompletedCallback;
        var tweener = transform.DOShakePosition(duration, shakeStrength, shakeVibration, fadeOut: true);
        // Without a callback, no completion handler is attached to this tween.
        if (onShakeCompletedCallback != null)
        {
            tweener.OnComplete(OnShakeCompleted);
        }
    }

    private void OnShakeCompleted()
    {
        if(onShakeCompletedCallback != null)
        {
            onShakeCompletedCallback.Invoke();
        }        
    }
}
