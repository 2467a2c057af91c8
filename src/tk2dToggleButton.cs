/*
 * A two-state toggle that swaps the button object's sprite between the on and off entries of its
 * sprite collections. Awake applies the state set in the inspector, and Start subscribes to the UI
 * item's click. Each click flips ON to OFF or OFF to ON and then reports the new state to
 * OnClickedDelegate. When m_setChildAffect is set, each ON or OFF change is also pushed to every
 * toggle button below m_myButton. Because it runs in edit mode, Awake's sprite update also shows
 * in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class tk2dToggleButton : MonoBehaviour {
	
	/// <summary>
	/// NO_SET leaves the sprite as it is and makes clicks do nothing.
	/// </summary>
	public enum ButtonState    
	{
        ON,
        OFF,
		NO_SET		
	}
	
	public System.Action<tk2dToggleButton, ButtonState> OnClickedDelegate;
	
	public tk2dSpriteCollectionData m_dataOn;
	public tk2dSpriteCollectionData m_dataOff;
	public string m_spriteNameOn;

	public string m_spriteNameOff;

	public bool m_setChildAffect;
	
	public tk2dUIItem m_uiItem;
	
	public tk2dTextMesh m_buttonLabel;
	
	public ButtonState m_currentState = ButtonState.NO_SET; 
	
	private ButtonState m_previousState;
	
	public GameObject m_myButton;
	
	void Awake () {
		// Defaults to this object, so this object's sprite changes unless another button object is
		// assigned.
		if (m_myButton == null)
		{
			m_myButton = gameObject;
		}
		ChangeButtonStateTo(m_currentState);
	}
	
	void Start()
	{
		if(m_uiItem != null)	
		{
			m_uiItem.OnClickUIItem += OnClickedUIItem;
		}
	}
	
	void OnClickedUIItem (tk2dUIItem item)
	{
        // NO_SET matches neither case, so a button that was never set ignores clicks and reports
        // nothing.
        switch (m_currentState)
		{
			case ButtonState.ON:
            ChangeButtonStateTo(ButtonState.OFF);
            if (OnClickedDelegate != null)
			{
                OnClickedDelegate(this, ButtonState.OFF);
			}						
			break;
			case ButtonState.OFF:
            ChangeButtonStateTo(ButtonState.ON);
            if (OnClickedDelegate != null)
			{
                OnClickedDelegate(this, ButtonState.ON);
			}						
			break;			
		}	
	}
	
	/// <summary>
	/// This editor menu command clears m_setChildAffect on every toggle below m_myButton except
	/// this one, so later changes stop one level down.
	/// </summary>
	[ContextMenu("Set childs m_setChildAffect=false")]
	void UpdateSwitchState()
	{
		tk2dToggleButton[] children = m_myButton.transform.GetComponentsInChildren<tk2dToggleButton>();
		foreach(tk2dToggleButton child in children)
		{
			if (child == this)
			{
				continue;
			}
			child.m_setChildAffect = false;
		}
		
	}
	
	public void ChangeButtonStateTo(ButtonState state)
	{
            m_currentState = state;
            switch(state)
            {
                case ButtonState.ON:
                    m_myButton.GetComponent<tk2dBaseSprite>().SetSprite(m_dataOn, m_spriteNameOn);
                    ChangeChildrenButtonStateTo(state);
                    break;
                case ButtonState.OFF:            
                    m_myButton.GetComponent<tk2dBaseSprite>().SetSprite(m_dataOff, m_spriteNameOff);            
                    ChangeChildrenButtonStateTo(state);
                    break;
                case ButtonState.NO_SET:
                    break;
                // Reached only by values outside the three enum members.
                default:
                    m_myButton.GetComponent<tk2dBaseSprite>().SetSprite(m_dataOff, m_spriteNameOff);
                    break;
            }
	}
	
	public void ChangeChildrenButtonStateTo(ButtonState state)
	{
		if (m_setChildAffect)
		{
			// GetComponentsInChildren also returns this component, hence the skip. A child whose
			// own m_setChildAffect is set passes the state further down.
			tk2dToggleButton[] children = m_myButton.transform.GetComponentsInChildren<tk2dToggleButton>();
			foreach(tk2dToggleButton child in children)
			{
				if (child == this)
				{
					continue;
				}
				child.ChangeButtonStateTo(state);
			}
		}
	}
}
