/*
 * Wraps a tk2d UI item that has a sprite and a label. It forwards clicks to OnClickDelegate, shows
 * or hides the item's object, and for TOGGLE-type items animates the sprite's scale when toggled.
 * A toggled item grows to 1.3 times in x and y over 0.2 seconds, then tweens back to unit scale
 * when untoggled.
 */
using UnityEngine;
using DG.Tweening;

public class tk2dUIItemAdv : MonoBehaviour {

    private const float SPRITE_TOGGLE_SCALE_DURATION = 0.2f;
    readonly Vector3 SPRITE_TOGGLED_SCALE = new Vector3(1.3f, 1.3f, 1f);

    public enum tk2dUIItemType
    {
        BUTTON = 0,
        TOGGLE
    }

    public tk2dUIItem m_uiItem;
    public tk2dBaseSprite m_baseSprite;
    public tk2dTextMesh m_text;
    public System.Action OnClickDelegate;
	public tk2dUIItemType m_itemType;
    
    private bool isToggled;
    private bool isShow;

    public bool IsToggled
    {
        get
        {
            return isToggled;
        }
        set
        {
            // On BUTTON-type items, setting this changes nothing.
            if (m_itemType == tk2dUIItemType.TOGGLE)
            {
                isToggled = value;
                UpdateToggle();
            }
        }
    }

    public bool Show
    {
        get
        {
            return isShow;
        }
        set
        {
            isShow = value;
            // Activates or deactivates m_uiItem's object, which may not be this one.
            m_uiItem.gameObject.SetActive(value);
        }
    }

	// Use this for initialization
	void Start () {
		m_uiItem.OnClick += OnClickListener;
        // Sets the field directly, so no scale tween runs at start.
        isToggled = false;
	}

    void OnClickListener()
    {
        if (OnClickDelegate != null)
        {
            OnClickDelegate();
        }
    }

    public void SetSprite(string spriteName)
    {
        m_baseSprite.SetSprite(spriteName);
    }
    
    public void SetText(string text)
    {
        Utils.Settk2dTextMesh(m_text, text);
    }

    void UpdateToggle()
    {
        if (m_itemType == tk2dUIItemType.TOGGLE)
        {
            Vector3 toScale = isToggled ? SPRITE_TOGGLED_SCALE : Vector3.one;
            m_baseSprite.transform.DOScale(toScale, SPRITE_TOGGLE_SCALE_DURATION);
        }
    }


}
