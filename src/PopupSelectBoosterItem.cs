/*
 * Holds one booster's stock count and selection state. While selected, the number shown is one
 * less than the stock, previewing what remains after use, so a stock of 3 shows 2 when selected
 * and 3 when not.
 */
using UnityEngine;

public class PopupSelectBoosterItem : MonoBehaviour {

	public tk2dBaseSprite m_tickIconSprite;

	private bool m_isSelected;
	public tk2dTextMesh m_numText;

	private int m_num;

	public void Init() {
		m_isSelected = false;
		SetSelected(m_isSelected);
		m_num = 0;
	}

	public void SetSelected(bool v) {
		m_isSelected = v;
		if (v) {
			m_tickIconSprite.SetSprite("booster_selected");
			SetNumberText(m_num - 1);
		} else {
			m_tickIconSprite.SetSprite("booster_add");
			SetNumberText(m_num);
		}
	}

	public bool IsMoreThanOne {
		// True for any positive stock, so a single unit already qualifies.
		get { return m_num > 0; }
	}

	public void InitNumber(int n) {
		m_num = n;
		// Keeps the displayed number consistent with the current selection when the stock is
		// reloaded.
		if (m_isSelected) {
			SetNumberText(m_num - 1);
		}
		else {
			SetNumberText(m_num);
		}
	}

	public void SetNumberText(int n) {
		m_numText.Settk2dTextMesh(n.ToString());
	}

	public bool GetIsSelected {
		get { return m_isSelected; }
	}

	public void ToggleIt() {
		SetSelected(!m_isSelected);
	}
}
