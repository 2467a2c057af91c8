/*
 * Popup for picking a map level's difficulty from three cards (easy, normal, hard), alongside a
 * scrollable list of that level's villains. Init wires every card's fight and difficulty clicks to
 * this popup, labels the cards, and must run before SetMapLevel. SetMapLevel stores the level and
 * refreshes the title, the star rows, the thumbnail and the villain list. Cards unlock in order:
 * normal needs a star on easy for this level and for LEVEL_10, and hard needs the same on normal.
 * A fight click closes the popup and then reports the level and difficulty to
 * OnClickedFightButtonDelegate, which ReadyThePop clears on every opening.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Popup;

public class PopupLevelSelection : PopupMain {
	public System.Action<GameMapLevel, MapLevelDifficulty> OnClickedDifficultyButtonDelegate;
	public System.Action<GameMapLevel, MapLevelDifficulty> OnClickedFightButtonDelegate;

	public PopupLevelSelectionLevelCard m_card1;
	public PopupLevelSelectionLevelCard m_card2;
	public PopupLevelSelectionLevelCard m_card3;

	public PopupLevelSelectionEnemiesScrollableArea m_villainScrollableArea;

	public tk2dTextMesh m_levelTitle;
	public tk2dBaseSprite m_mapThumbnail;

	private GameMapLevel m_selectedMapLevel;

	public override void Init() {
		base.Init();
		m_closeButton.OnClick += OnCloseButtonClickListener;
		m_card1.OnClickedFightButtonDelegate += OnClickedFightButtonListener;
		m_card2.OnClickedFightButtonDelegate += OnClickedFightButtonListener;
		m_card3.OnClickedFightButtonDelegate += OnClickedFightButtonListener;

		m_card1.OnClickedDifficultyButtonDelegate += OnClickedDifficultyButtonListener;
		m_card2.OnClickedDifficultyButtonDelegate += OnClickedDifficultyButtonListener;
		m_card3.OnClickedDifficultyButtonDelegate += OnClickedDifficultyButtonListener;
		m_card1.Init();
		m_card2.Init();
		m_card3.Init();

		m_card1.SetMyRequireUnlockType(MapLevelDifficulty.EASY);
		m_card2.SetMyRequireUnlockType(MapLevelDifficulty.EASY);
		// Card 3's locked label names NORMAL while cards 1 and 2 name EASY; this stored value is
		// also what a card's difficulty click reports.
		m_card3.SetMyRequireUnlockType(MapLevelDifficulty.NORMAL);

		m_card1.SetCardTitle(StringTable.GetString(11));
		m_card2.SetCardTitle(StringTable.GetString(12));
		m_card3.SetCardTitle(StringTable.GetString(13));

		m_villainScrollableArea.Init();
	}

	/// <summary>
	/// Each SetDifficulty call overwrites the last, so the highest tier that passes wins. For
	/// example, easy stars on this level and on LEVEL_10 but no normal star ends at NORMAL, with
	/// cards 1 and 2 enabled.
	/// </summary>
	void UpdateStarAchievement() {
		#region Star
		// check for unlock card status
		SetDifficulty(MapLevelDifficulty.EASY);
		MapLevelStarAchievement starLevel = MapLevelStarAchievement.NONE;

		starLevel = GameUtils.GetLevelStarByLevelNumber(m_selectedMapLevel, MapLevelDifficulty.EASY);
		m_card1.SetMapLevelStarAcheivement(starLevel);
		var level10EasyStar = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_10, MapLevelDifficulty.EASY);
		// Both the selected level and LEVEL_10 must have an easy star.
		if(starLevel != MapLevelStarAchievement.NONE && level10EasyStar != MapLevelStarAchievement.NONE) {
			SetDifficulty(MapLevelDifficulty.NORMAL);
		}
		starLevel = GameUtils.GetLevelStarByLevelNumber(m_selectedMapLevel, MapLevelDifficulty.NORMAL);
		m_card2.SetMapLevelStarAcheivement(starLevel);
		var level10NormalStar = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_10, MapLevelDifficulty.NORMAL);
		// This check looks only at normal stars, so it alone decides whether HARD is set.
		if(starLevel != MapLevelStarAchievement.NONE && level10NormalStar != MapLevelStarAchievement.NONE) {
			SetDifficulty(MapLevelDifficulty.HARD);
		}
		starLevel = GameUtils.GetLevelStarByLevelNumber(m_selectedMapLevel, MapLevelDifficulty.HARD);
		m_card3.SetMapLevelStarAcheivement(starLevel);
		#endregion
	}

	public void SetMapLevel(GameMapLevel level, MapLevelDifficulty difficulty) {
		m_selectedMapLevel = level;
		var title = GameUtils.GetMapLevelNameByLevelType(level);
		m_levelTitle.Settk2dTextMesh(title);
		// UpdateStarAchievement reads m_selectedMapLevel, so the field has to be assigned first.
		UpdateStarAchievement();
		UpdateMapThumbnail(level);
		// Reset removes the previous level's villain cards before SetShowLevel adds the new ones.
		m_villainScrollableArea.Reset();
		m_villainScrollableArea.SetShowLevel(level, difficulty);
	}
	void UpdateMapThumbnail(GameMapLevel level) {
		var spriteName = GameUtils.GetLevelMapThumbnailByLevel(level);
		m_mapThumbnail.SetSprite(spriteName);
	}
	protected void SetDifficulty(MapLevelDifficulty difficulty) {
		switch (difficulty) {
		case (MapLevelDifficulty.EASY):
		// Any value without its own case falls into the EASY branch, leaving only card 1 enabled.
		default:
			m_card1.SetEnabled(true);
			m_card2.SetEnabled(false);
			m_card3.SetEnabled(false);
			break;
		case (MapLevelDifficulty.NORMAL):
			m_card1.SetEnabled(true);
			m_card2.SetEnabled(true);
			m_card3.SetEnabled(false);
			break;
		case (MapLevelDifficulty.HARD):
			m_card1.SetEnabled(true);
			m_card2.SetEnabled(true);
			m_card3.SetEnabled(true);
			break;
		}
	}
	public override void ReadyThePop() {
		base.ReadyThePop();
		m_villainScrollableArea.Reset();
		// Fight subscribers are dropped on every opening, while the difficulty delegate keeps its
		// subscribers.
		OnClickedFightButtonDelegate = null;
	}

	protected void OnClickedDifficultyButtonListener(MapLevelDifficulty difficulty) {
		// Clicks are ignored whenever IsInputAllow returns false.
		if (IsInputAllow()) {
			OnLevelDifficultyCallback(m_selectedMapLevel, difficulty);
		}
	}

	protected void OnClickedFightButtonListener(PopupLevelSelectionLevelCard item) {
		if (IsInputAllow()) {
			// Cards are matched by reference; any card other than card 1 or card 2 counts as HARD.
			if (item.Equals(m_card1)) {
				OnCallback(m_selectedMapLevel, MapLevelDifficulty.EASY);
			}
			else if (item.Equals(m_card2)) {
				OnCallback(m_selectedMapLevel, MapLevelDifficulty.NORMAL);
			} else {
				OnCallback(m_selectedMapLevel, MapLevelDifficulty.HARD);
			}
			
		}
	}
	void OnCallback(GameMapLevel level, MapLevelDifficulty diff) {
		// With no subscriber nothing happens and the popup stays open; otherwise it closes before
		// the delegate runs.
		if (OnClickedFightButtonDelegate != null) {
			CloseThePop();
			OnClickedFightButtonDelegate(level, diff);
		}
	}
	void OnLevelDifficultyCallback(GameMapLevel level, MapLevelDifficulty diff) {
		if (OnClickedDifficultyButtonDelegate != null) {
			OnClickedDifficultyButtonDelegate(level, diff);
		}
	}
}
