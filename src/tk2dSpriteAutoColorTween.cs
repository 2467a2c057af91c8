/*
 * Tweens the required sprite's color from its starting color to mToColor and back forever, with
 * each direction taking m_duration. Awake caches the sprite before Start reads it.
 */
using UnityEngine;

using DG.Tweening;

[RequireComponent(typeof(tk2dSprite))]
public class tk2dSpriteAutoColorTween : MonoBehaviour {
    public float m_duration;
    private tk2dSprite sprite;
    public Color mToColor = Color.white;

    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();
    }

    void Start () {
        DOTween.To(() => sprite.color, (x) => sprite.color = x, mToColor, m_duration).SetLoops(-1, LoopType.Yoyo);
    }
}
