/*
 * Draws a health bar by clipping the bar sprite's right edge to a fraction of full width and
 * tinting it from a gradient at the same fraction. InitHpBar stores the full value, and later raw
 * values are divided by it.
 */
using UnityEngine;

public class HpBar : MonoBehaviour {

    public tk2dSlicedSprite m_hpborder;
    public tk2dClippedSprite m_hpbar;
    public Gradient m_hpColor;

    private float m_fullHpValue;

    /// <summary>
    /// Must be called before SetHpBarByCurrentValue; while m_fullHpValue is 0, the division gives
    /// infinity or NaN.
    /// </summary>
    public void InitHpBar(float fullHpValue)
    {
        m_fullHpValue = fullHpValue;
        SetHpBarByCurrentValue(m_fullHpValue);
    }

    public void SetHpBarByPercent(float percent)
    {
        m_hpbar.clipTopRight = new Vector2(percent, 1f);
        SetHpBarColorByPercent(percent);
    }

    public void SetHpBarByCurrentValue(float value)
    {
        // For example, 30 out of a full value of 120 gives 0.25, so a quarter of the bar's width
        // stays visible.
        float p = value / m_fullHpValue;
        SetHpBarByPercent(p);
    }

    public void SetLayerOrder(int layer)
    {
        m_hpborder.SortingOrder = layer;
        // The bar sorts one step below the border, so the border draws over it.
        m_hpbar.SortingOrder = m_hpborder.SortingOrder - 1;
    }

    public bool Show
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    private void SetHpBarColorByPercent(float percent)
    {
        m_hpbar.color = m_hpColor.Evaluate(percent);
    }
}
