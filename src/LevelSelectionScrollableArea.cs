/*
 * Builds a horizontal strip of level cards, one per GameMapLevel value, inside a tk2d scrollable
 * area, and turns card clicks into the level-selection popup and, on Fight, the booster popup.
 * Init creates the cards and hooks the scroll event. OnScrollAreaScrolling toggles the edge arrows
 * and stores the position in a static field, which RestoreScrollValue and later Init calls read
 * back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using DG.Tweening;

using Popup;

public class LevelSelectionScrollableArea : MonoBehaviour
{
	public GameObject m_levelCardPrefab;

	private List<LevelCard> mLevelCardList;
	public tk2dBaseSprite m_leftArrow;
	public tk2dBaseSprite m_rightArrow;

	public tk2dUIScrollableArea m_scrollableArea;

	/// <summary>
	/// Static, so the position outlives this component and is reapplied by the next Init; it holds
	/// the area's Value, with 0 at the left end and 1 at the right.
	/// </summary>
	private static float m_scrolledValue = 0.0f;

	protected PopupLevelSelection m_popupLevelSelection;

	void Start()
	{
		Init();
	}

	public void Init()
	{
		mLevelCardList = new List<LevelCard>();
		int count = 0;
		foreach(GameMapLevel level in Enum.GetValues(typeof(GameMapLevel)))
		{
			LevelCard levelCard = MonoBehaviour.Instantiate(m_levelCardPrefab).GetComponent<LevelCard>();
			levelCard.Init();
			levelCard.SetMapIconByLevel(level);
			levelCard.SetTitle(GameUtils.GetMapLevelNameByLevelType(level));
			levelCard.OnClickDelegate += OnClickLevelCardListener;
			levelCard.UpdateStarAchievement();
			levelCard.SetIsLocked(GameUtils.GetMapLockStatusByLevelType(level));
			levelCard.gameObject.transform.parent = transform;
			levelCard.gameObject.transform.localPosition = Vector3.zero;
			// Cards sit 14 units apart on x in enum order, so the third value (count 2) lands at x
			// = 28.
			levelCard.gameObject.transform.SetLocalXY(count * 14.0f, 0.0f);

			mLevelCardList.Add(levelCard);
			count++;
		}
		m_scrollableArea.OnScroll += OnScrollAreaScrolling;

		PlayArrowAnim();
		m_leftArrow.gameObject.SetActive(false);

		// ContentLength is the measured length minus 26 units, and it is set before Value so that
		// the saved position applies to the adjusted length.
		m_scrollableArea.ContentLength = m_scrollableArea.MeasureContentLength() - 26.0f;
		m_scrollableArea.Value = m_scrolledValue;
	}

	/// <summary>
	/// A value of 0 or less hides the left arrow, and a value of 1 or more hides the right one; 0.5
	/// shows both, and 1.0 shows only the left.
	/// </summary>
	protected void OnScrollAreaScrolling(tk2dUIScrollableArea area)
	{
		if(area.Value <= 0.0f)
		{
			m_leftArrow.gameObject.SetActive(false);
		}
		else
		{
			m_leftArrow.gameObject.SetActive(true);
		}

		if(area.Value >= 1.0f)
		{
			m_rightArrow.gameObject.SetActive(false);
		}
		else
		{
			m_rightArrow.gameObject.SetActive(true);
		}

		m_scrolledValue = area.Value;
	}

	/// <summary>
	/// Restores the saved position, which is zero only before any scroll.
	/// </summary>
	public void RestoreScrollValue()
	{
		m_scrollableArea.Value = m_scrolledValue;
	}

	/// <summary>
	/// Clicks on locked cards do nothing. An unlocked click opens the popup, subscribes both
	/// handlers, preselects EASY by calling the difficulty handler directly, and logs the level as
	/// an integer.
	/// </summary>
	private void OnClickLevelCardListener(GameMapLevel level, bool isLocked)
	{
		if(!isLocked)
		{
			m_popupLevelSelection = (PopupLevelSelection)PopupSystem.Instance.OpenPop(PopupType.LEVEL_SELECTION, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
			m_popupLevelSelection.OnClickedDifficultyButtonDelegate += OnClickedDifficultyButtonDelegateListener;
			m_popupLevelSelection.OnClickedFightButtonDelegate += OnClickedFightButtonDelegateListener;
			OnClickedDifficultyButtonDelegateListener(level, MapLevelDifficulty.EASY);

			// analytic tracking
			string eventName = "selectLevel";
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("level", (int) level);
			UnityEngine.Analytics.Analytics.CustomEvent(eventName, parameters);
		}
	}

	private void OnClickedDifficultyButtonDelegateListener(GameMapLevel level, MapLevelDifficulty diff)
	{
		m_popupLevelSelection.SetMapLevel(level, diff);
	}

	/// <summary>
	/// Battle settings are stored for any level, but only LEVEL_1 to LEVEL_15 then open the booster
	/// popup.
	/// </summary>
	private void OnClickedFightButtonDelegateListener(GameMapLevel level, MapLevelDifficulty diff)
	{
		GameController.SetGameBattleProperty(level, diff);
		switch(level)
		{
			case GameMapLevel.LEVEL_1:
			case GameMapLevel.LEVEL_2:
			case GameMapLevel.LEVEL_3:
			case GameMapLevel.LEVEL_4:
			case GameMapLevel.LEVEL_5:
			case GameMapLevel.LEVEL_6:
			case GameMapLevel.LEVEL_7:
			case GameMapLevel.LEVEL_8:
			case GameMapLevel.LEVEL_9:
			case GameMapLevel.LEVEL_10:
			case GameMapLevel.LEVEL_11:
			case GameMapLevel.LEVEL_12:
			case GameMapLevel.LEVEL_13:
			case GameMapLevel.LEVEL_14:
			case GameMapLevel.LEVEL_15:
				PopupSystem.Instance.OpenPop(PopupType.SELECT_BOOSTER, PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle.FROM_CENTER);
				break;
		}
	}

	/// <summary>
	/// Each arrow pulses to 1.5x and back, 0.3 s each way, looping forever (-1 loops with Yoyo).
	/// </summary>
	protected void PlayArrowAnim()
	{
		float mul = 1.5f;
		float dur = 0.3f;
		DOTween.To(()=> m_leftArrow.scale, x=> m_leftArrow.scale = x, Vector3.one * mul, dur).SetLoops(-1, LoopType.Yoyo);
		DOTween.To(()=> m_rightArrow.scale, x=> m_rightArrow.scale = x, Vector3.one * mul, dur).SetLoops(-1, LoopType.Yoyo);
	}
}
