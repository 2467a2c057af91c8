/*
 * Loops the required text mesh's color to mToColor and back forever. When the mesh uses a
 * gradient, its second color tweens to mToColor2 alongside it, with the same duration.
 */
using UnityEngine;

using DG.Tweening;

[RequireComponent(typeof(tk2dTextMesh))]
public class tk2dTextAutoColorTween : MonoBehaviour {
    public float m_duration;
    private tk2dTextMesh textMesh;
    public Color mToColor = Color.white;
    public Color mToColor2 = Color.white;

    void Awake()
    {
        textMesh = GetComponent<tk2dTextMesh>();
    }

    void Start () {
        DOTween.To(() => textMesh.color, (x) => textMesh.color = x, mToColor, m_duration).SetLoops(-1, LoopType.Yoyo);
        // useGradient is read only at start, so turning it on later starts no second tween.
        if (textMesh.useGradient)
        {
            DOTween.To(() => textMesh.color2, (x) => textMesh.color2 = x, mToColor2, m_duration).SetLoops(-1, LoopType.Yoyo);
        }
    }
}
