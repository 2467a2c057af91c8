using UnityEngine;

using DG.Tweening;

public class tk2dTextMeshNumberTween : MonoBehaviour {
    private tk2dTextMesh m_textMesh;
    private System.Action onCompleteCallback;

    public int tweenInt { get; set; }
    public float tweenFloat { get; set; }

    /// <summary>
    /// Reuses the existing component, so repeated calls on one object share one counter; a new
    /// tween replaces the one still running.
    /// </summary>
    public static tk2dTextMeshNumberTween TweenIt(GameObject target)
    {
        var tweener = target.GetComponent<tk2dTextMeshNumberTween>();
        if (tweener == null)
        {
            tweener = target.AddComponent<tk2dTextMeshNumberTween>();
        }

        return tweener;
    }

    public void InitInt(int v)
    {        
        // Shows the value at once, without tweening.
        tweenInt = v;
        OnIntUpdate();
    }

    public void BeginTweenInt(int from, int to, float duration, float delay, System.Action callback)
    {
        // A tween still running from an earlier call is stopped, so only this one writes the
        // counter and only it calls this callback.
        DOTween.Kill(this);
        tweenInt = from;
        onCompleteCallback = callback;
        // SetUpdate(true) counts on unscaled time, so the number advances while the game is
        // paused; the text is rewritten on each update.
        DOTween.To(() => this.tweenInt, x => this.tweenInt = x, to, duration).SetDelay(delay).SetUpdate(true).SetTarget(this)
            .OnUpdate(OnIntUpdate).OnComplete(OnIntCompleted);
    }

    public void BeginTweenFloat(float from, float to)
    {

    }

    protected tk2dTextMesh TextMeshObj
    {
        get
        {
            if (m_textMesh == null)
            {
                m_textMesh = GetComponent<tk2dTextMesh>();
            }

            return m_textMesh;
        }
    }

    protected void OnIntUpdate()
    {
        Utils.Settk2dTextMesh(TextMeshObj, tweenInt.ToString());
    }

    protected void OnIntCompleted()
    {
        if (onCompleteCallback != null)
        {
            onCompleteCallback();
        }
    }
}
