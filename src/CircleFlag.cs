/*
 * A flag drawn as two tinted tk2d sprites in a flattened oval: x scale equals the size and y scale
 * is 80% of it. A positive fixedSize sets that scale once in GetProperties, and later Size changes
 * are then ignored; otherwise UpdateSize follows Size. Showing tweens both sprites' scale between
 * zero and one over 0.2 seconds with DOTween and records the requested state.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(PolygonCollider2D))]
public class CircleFlag : Flag
{
    #region Fields
    /// <summary>
    /// Positive values fix the scale; for example, 2 gives (2, 1.6, 1). Zero or less lets Size
    /// drive it.
    /// </summary>
    public float fixedSize;
    
    private PolygonCollider2D collider2d;
    private bool isShowing;

    public tk2dSprite sprite;
    public tk2dSprite sprite2;
    #endregion

    #region Flag Callback Methods
    override protected void GetProperties() 
    {
        base.GetProperties();

        collider2d = GetComponent<PolygonCollider2D>();

        if (collider2d == null)
        {
            DebugManager.Error("Cannot find PolygonCollider2D component");
        }

        sprite.color = new Color(113 / 255f, 120 / 255f, 2 / 255f, 158 / 255f);
        sprite2.color = new Color(105 / 255f, 0, 0, 188 / 255f);

        if (fixedSize > 0)
        {
            transform.localScale = new Vector3(fixedSize, fixedSize * 0.8f, 1);
        }
    }

    override protected void UpdateSize() 
    {
        if (fixedSize <= 0)
        {
            transform.localScale = new Vector3(Size, Size * 0.8f, 1);
        }
    }

    /// <summary>
    /// The state last set by SetShowing, which changes active state and scale, not the renderer.
    /// </summary>
    override protected bool IsShowing()
    {
        return isShowing;
    }

    override public void SetSpriteActive(bool isActive)
    {
        sprite.gameObject.SetActive(isActive);
        sprite2.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Hiding shrinks the sprites but leaves them active; only showing activates them. Each call
    /// first snaps the start scale, so toggling restarts the animation from fully hidden or fully
    /// shown.
    /// </summary>
    override protected void SetShowing(bool isShow)
    {
        float duration = 0.2f;

        Vector3 targetScale = Vector3.zero;
        isShowing = isShow;

        if (isShow)
        {
            SetSpriteActive(true);

            sprite.scale = sprite2.scale = Vector3.zero;
            targetScale = Vector3.one;
        }
        else
        {
            sprite.scale = sprite2.scale = Vector3.one;
            targetScale = Vector3.zero;
        }

        DOTween.To(() => sprite.scale, x => sprite.scale = x, targetScale, duration);
        DOTween.To(() => sprite2.scale, x => sprite2.scale = x, targetScale, duration);
    }
    #endregion
}
