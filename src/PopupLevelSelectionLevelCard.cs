/*
 * One difficulty card made of three star sprites, a title, a locked label, a background and a
 * fight button. Init takes the tk2dUIItem on this GameObject as the difficulty button and
 * subscribes to both buttons, so it must run before SetEnabled. A difficulty click reports the
 * stored mRequireUnlockType, while a fight click reports the card itself. SetEnabled switches the
 * colliders, the button sprite, the locked label and the background tint together.
 */
using UnityEngine;

public class PopupLevelSelectionLevelCard : MonoBehaviour {

	public tk2dBaseSprite m_star1;
	public tk2dBaseSprite m_star2;
	public tk2dBaseSprite m_star3;
	protected string m_starOnSpriteName = "star01";
	protected string m_starOffSpriteName = "star02";

	public tk2dUISpriteAdv m_labelLocked;

	public tk2dTextMesh m_title;

	public tk2dBaseSprite m_bg;
	public tk2dBaseSprite m_fightButtonSprite;

	public tk2dUIItem m_fightButton;

	public System.Action<PopupLevelSelectionLevelCard> OnClickedFightButtonDelegate;

	/// <summary>
	/// Found on this card's own GameObject during Init rather than set in the inspector.
	/// </summary>
	private tk2dUIItem m_difficultyButton;
	public System.Action<MapLevelDifficulty> OnClickedDifficultyButtonDelegate;

	Color m_colorBgLock = Color.grey;
	Color m_colorBgUnlock = Color.white;

	MapLevelDifficulty mRequireUnlockType;

	public void Init() {
		m_difficultyButton = GetComponent<tk2dUIItem>();
		m_difficultyButton.OnClickUIItem += OnClickedDifficultyButtonListener;
		m_fightButton.OnClickUIItem += OnClickedFightButtonListener;
	}

	public void SetMyRequireUnlockType(MapLevelDifficulty type) {
		mRequireUnlockType = type;
		m_labelLocked.SetText(GameUtils.GetMapDiffNameByType(mRequireUnlockType));
	}

	protected void OnClickedDifficultyButtonListener(tk2dUIItem item) {
		if (OnClickedDifficultyButtonDelegate != null) {
			OnClickedDifficultyButtonDelegate(mRequireUnlockType);
		}
	}

	protected void OnClickedFightButtonListener(tk2dUIItem item) {
		if (OnClickedFightButtonDelegate != null) {
			OnClickedFightButtonDelegate(this);
		}
	}

	public void SetCardTitle(string title) {
		m_title.Settk2dTextMesh(title);
	}

	public void SetEnabled(bool v) {
		// Turning off both colliders stops the two buttons from receiving clicks.
		m_difficultyButton.GetComponent<Collider>().enabled = v;
		m_fightButton.GetComponent<Collider>().enabled = v;
		m_fightButtonSprite.SetSprite((v == true) ? "button_common" : "button_common_grey"); 
		// The locked label is shown exactly when the card is disabled.
		m_labelLocked.gameObject.SetActive(!v);

		if (v) {
			m_bg.color = m_colorBgUnlock;
		} else {
			m_bg.color = m_colorBgLock;
		}
	}

	/// <summary>
	/// Lights stars from the left to match the count, so STAR_2 gives on, on, off; NONE or any
	/// other value leaves all three off.
	/// </summary>
	public void SetMapLevelStarAcheivement(MapLevelStarAchievement starLevel) {
		if (starLevel == MapLevelStarAchievement.STAR_1) {
			m_star1.SetSprite(m_starOnSpriteName);
			m_star2.SetSprite(m_starOffSpriteName);
			m_star3.SetSprite(m_starOffSpriteName);
		} else if (starLevel == MapLevelStarAchievement.STAR_2) {
			m_star1.SetSprite(m_starOnSpriteName);
			m_star2.SetSprite(m_starOnSpriteName);
			m_star3.SetSprite(m_starOffSpriteName);
		} else if (starLevel == MapLevelStarAchievement.STAR_3) {
			m_star1.SetSprite(m_starOnSpriteName);
			m_star2.SetSprite(m_starOnSpriteName);
			m_star3.SetSprite(m_starOnSpriteName);
		} else {
			m_star1.SetSprite(m_starOffSpriteName);
			m_star2.SetSprite(m_starOffSpriteName);
			m_star3.SetSprite(m_starOffSpriteName);
		}
	}
}
