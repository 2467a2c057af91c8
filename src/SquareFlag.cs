/*
 * Builds a flag from exactly two box colliders and two sliced child sprites, logging an error and
 * stopping setup when either count differs. GetProperties makes the first collider fixedWideSize
 * wide by 1 tall and the second 1 wide by fixedWideSize tall. It sizes both sprites in pixels from
 * the tk2d camera's pixels per meter. Size then only changes thickness, and showing toggles the
 * sprite renderers.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class SquareFlag : Flag
{
    #region Fields
    private BoxCollider2D horizontalCollider2d;
    private BoxCollider2D verticalCollider2d;
    
    private tk2dSlicedSprite[] sprites;

    /// <summary>
    /// Long side in world units for both colliders and sprites.
    /// </summary>
    public float fixedWideSize = 4;
    #endregion

    #region Flag Callback Methods
    override protected void GetProperties() 
    {
        base.GetProperties();
        
        BoxCollider2D[] boxColliders = GetComponents<BoxCollider2D>();

        if (boxColliders == null || boxColliders.Length != 2)
        {
            DebugManager.Error("Cannot find BoxCollider2D components or number of BoxCollider2D components is not two");
            return;
        }
 
        // The order GetComponents returns decides which collider is horizontal: the first one.
        horizontalCollider2d = boxColliders[0];
        verticalCollider2d = boxColliders[1];

        sprites = GetComponentsInChildren<tk2dSlicedSprite>();

        if (sprites == null || sprites.Length != 2)
        {
            DebugManager.Error("Cannot find tk2dSprite components in children or number of tk2dSprite components is not two");
            return;
        }

        // With 100 pixels per meter and a fixedWideSize of 4, each sprite is 400 by 100 pixels,
        // matching a 4 by 1 collider.
        float pixelToUnit = tk2dCamera.Instance.CameraSettings.orthographicPixelsPerMeter;

        foreach (tk2dSlicedSprite sprite in sprites)
        {
            sprite.transform.localScale = Vector3.one;
            sprite.dimensions = new Vector2(pixelToUnit * fixedWideSize, pixelToUnit);
        }

        horizontalCollider2d.size = new Vector2(fixedWideSize, 1);
        verticalCollider2d.size = new Vector2(1, fixedWideSize);
    }

    /// <summary>
    /// Size only changes the thickness: sprite y scale, the horizontal collider's height and the
    /// vertical collider's width. The fixed length stays the same.
    /// </summary>
    override protected void UpdateSize() 
    {
        foreach (tk2dSlicedSprite sprite in sprites)
        {
            Vector3 scale = sprite.transform.localScale;
            scale.y = Size;
            sprite.transform.localScale = scale;
        }

        Vector3 vSize = horizontalCollider2d.size;
        vSize.y = Size;
        horizontalCollider2d.size = vSize;

        vSize = verticalCollider2d.size;
        vSize.x = Size;
        verticalCollider2d.size = vSize;
    }

    /// <summary>
    /// Counts as shown only when both renderers are enabled; one disabled renderer counts as
    /// hidden.
    /// </summary>
    override protected bool IsShowing()
    {
        bool result = true;

        foreach (tk2dSlicedSprite sprite in sprites)
        {
            result &= sprite.GetComponent<Renderer>().enabled;
        }

        return result;
    }

    /// <summary>
    /// Only the renderers change; the colliders stay enabled, so triggers still fire while the flag
    /// is hidden.
    /// </summary>
    override protected void SetShowing(bool isShow)
    {
        foreach (tk2dSlicedSprite sprite in sprites)
        {
            sprite.GetComponent<Renderer>().enabled = isShow;
        }
    }
    #endregion
}
