/*
 * Shows a horizontal strip of villain sprites for a level and difficulty, with pulsing left and
 * right arrows that mark more content. Init must come first: it creates the card list, subscribes
 * to scrolling, starts the arrow tweens and hides the left arrow. SetShowLevel fetches the
 * villains, lays cloned cards end to end, and after a 0.4 s delay measures the content to decide
 * on the right arrow. Scrolling toggles each arrow at its end of the range, and Reset destroys the
 * cards, scrolls to zero and hides the right arrow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Popup;
using Google2u;
using DG.Tweening;

public class PopupLevelSelectionEnemiesScrollableArea : MonoBehaviour {
	public GameObject m_enemiesCardPrefab;
	private List<tk2dBaseSprite> mEnemiesCardList;
	public tk2dBaseSprite m_leftArrow;
	public tk2dBaseSprite m_rightArrow;

	public tk2dUIScrollableArea m_scrollableArea;

	public void Init() {
		mEnemiesCardList = new List<tk2dBaseSprite>();
		m_scrollableArea.OnScroll += OnScrollAreaScrolling;
		PlayArrowAnim();
		m_leftArrow.gameObject.SetActive(false);
	}

	/// <summary>
	/// Marked serializable so Unity can store and edit its fields in the inspector.
	/// </summary>
	[System.Serializable]
	public class LevelInfoVillain {
		public GameMapLevel level;
		public LevelConfiguration levelConfig;
	}

	public void SetShowLevel(GameMapLevel level, MapLevelDifficulty difficulty) {
		List<VillainLibrary.rowIds> villains = DataManager.GetVillainsByLevel(level, difficulty);
		SetLevelEnemies(villains);
		StartCoroutine(MeasureContent ());
	}

	IEnumerator MeasureContent ()
	{
		// The measuring waits 0.4 s after the cards are placed instead of running in the same
		// frame.
		yield return new WaitForSeconds (0.4F);
		m_scrollableArea.ContentLength = m_scrollableArea.MeasureContentLength() - 16 ;
		// When the content is shorter than the visible area there is nothing to scroll, so the
		// right arrow stays hidden.
		if (m_scrollableArea.ContentLength < m_scrollableArea.VisibleAreaLength) {
			m_rightArrow.gameObject.SetActive (false);
		} else {
			m_rightArrow.gameObject.SetActive (true);
		}
	}

	public void SetLevelEnemies(List<VillainLibrary.rowIds> villains) {
		float totalWidth = 0;
		for (int i = 0; i < villains.Count; i++) {
			var card = GameObject.Instantiate(m_enemiesCardPrefab).GetComponent<tk2dBaseSprite>();
			// Clones go under the template's parent, and SetActive(true) shows them whatever the
			// template's own active state is.
			card.transform.parent = m_enemiesCardPrefab.transform.parent;
			card.gameObject.SetActive(true);
			card.gameObject.transform.localScale = Vector3.one;
			card.gameObject.transform.localPosition = Vector3.zero;
			var spriteName = ResourcesConfig.GetVillainSpriteNameByType(villains[i]);
			card.SetSprite(spriteName);
			var height_sprite = card.gameObject.Gettk2dSpriteSize().y;
			card.gameObject.transform.SetLocalXY(totalWidth, 0);
			// Caps the height at 3 units without ever enlarging: a sprite 6 units tall is scaled
			// to 0.5, and one 2 units tall stays at 1.
			card.scale = Vector3.one * Mathf.Min(3F/height_sprite, 1);
			totalWidth += card.gameObject.Gettk2dSpriteSize().x;
			// Cards are spaced by their width plus 1, so widths of 4 and 5 put the second card at
			// x = 5 and the next at x = 11.
			totalWidth += 1F;
			mEnemiesCardList.Add(card);
		}
	}

	protected void OnScrollAreaScrolling(tk2dUIScrollableArea area) {
		// Value runs from 0 at the start to 1 at the end, and the arrow on an edge hides when that
		// edge is reached.
		if (area.Value <= 0) {
			m_leftArrow.gameObject.SetActive(false);
		} else {
			m_leftArrow.gameObject.SetActive(true);
		}
		if (area.Value >= 1) {
			m_rightArrow.gameObject.SetActive(false);
		} else {
			m_rightArrow.gameObject.SetActive(true);
		}
	}

	public void ResetScrollToZero() {
		m_scrollableArea.Value = 0;
	}

	public void Reset() {
		// Destroys the cards and empties the list; the null check skips ones Unity already reports
		// as destroyed.
		for (int i = mEnemiesCardList.Count-1; i >= 0; i--) {
			if (mEnemiesCardList[i] != null) {
				GameObject.Destroy(mEnemiesCardList[i].gameObject);
			}
		}
		mEnemiesCardList.Clear();
		ResetScrollToZero();
		m_rightArrow.gameObject.SetActive(false);
	}

	protected void PlayArrowAnim() {
		var scale = 2F;
		var duration = 0.3F;
		DOTween.To(() => m_leftArrow.scale, x => m_leftArrow.scale = x, Vector3.one*scale, duration).SetLoops(-1, LoopType.Yoyo);
		DOTween.To(() => m_rightArrow.scale, x => m_rightArrow.scale = x, Vector3.one*scale, duration).SetLoops(-1, LoopType.Yoyo);
	}
}
