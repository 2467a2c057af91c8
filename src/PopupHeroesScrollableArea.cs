/*
 * Builds one purchasable card per hero enum value and lays the cards out horizontally under this
 * object. It also keeps the scroll area's arrows and content length in step. Init must run before
 * Reset, since Init creates the card list that Reset walks to refresh lock and recruited states
 * from saved data. A card's buy click comes back through OnClickBuyListener, which charges coins
 * and gems, marks the card recruited, unlocks the hero in the save and adds to the achievement
 * counts. Init sets those counts absolutely by recounting, while each purchase adds one.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;
using DG.Tweening;
using UnityEngine.Analytics;

public class PopupHeroesScrollableArea : MonoBehaviour {
	public GameObject m_levelCardPrefab;
	
	/// <summary>
	/// Filled by Init in enum order; every entry is a PopupHeroesCard stored as its base type.
	/// </summary>
	protected List<PopupShopNewCardBase> mLevelCardList;
	public tk2dBaseSprite m_leftArrow;
	public tk2dBaseSprite m_rightArrow;
	public tk2dUIScrollableArea m_scrollableArea;
	protected PopupLevelSelection m_popupLevelSelection;
	
	public virtual void Init () {
		mLevelCardList = new List<PopupShopNewCardBase>();
		int index = 0;
		int recruitedFree = 0;
		int recruitedPremium = 0;
		// Enum.GetValues yields every hero value in declared order, so each card's index, x
		// position and tag follow that order.
		foreach(SuperheroLibrary.rowIds heroType in System.Enum.GetValues(typeof(SuperheroLibrary.rowIds))) {
			bool isRecruitable = GameUtils.GetHeroRecruitableStatusByType(heroType);
			PopupHeroesCard item = GameObject.Instantiate(m_levelCardPrefab).GetComponent<PopupHeroesCard>();
			item.Init();
			SuperheroLibraryRow library_row = DataManager.GetSuperheroDataByID(heroType);
			item.SetProperty(heroType);
			item.SetTitle(library_row._Name);
			item.SetHeroIcon(GameUtils.GetHeroSpriteNameByType(heroType));
			item.SetIsPremium(library_row._IsPremium);
			item.SetDescription(string.Empty);
			item.SetUnlockCoinAndGem(library_row._UnlockCoin, library_row._UnlockGem);
			item.SetTag((int)heroType);
			item.OnClickBuyDelegate += OnClickBuyListener;
			// A hero that is not recruitable is shown as already recruited, and the counts below
			// use the same flag.
			item.SetIsLockAndRecruited(GameUtils.GetHeroLockStatusByType(heroType), !isRecruitable);
			item.gameObject.transform.parent = this.transform;
			item.gameObject.transform.localPosition = Vector3.zero;
			// Cards sit 14 units apart along x, so the third card (index 2) lands at x = 28.
			item.gameObject.transform.SetLocalXY(index * 14, 0);
			item.transform.localScale = Vector3.one;
			mLevelCardList.Add(item);
			
			if(!isRecruitable) {
				if(library_row._IsPremium) {
					recruitedPremium++;
				} else {
					recruitedFree++;
				}
			}
			index++;
		}
		// Steps are set, not added: 2 coin heroes and 1 gem hero give 3, 2 and 1 for the three
		// tracks.
		GameSaveSystem.Instance.Achievement.SetAchievementStep(GameAnalyticTrackType.SuperheroRecruited, recruitedFree+recruitedPremium);
		GameSaveSystem.Instance.Achievement.SetAchievementStep(GameAnalyticTrackType.SuperheroCoinRecruited, recruitedFree);
		GameSaveSystem.Instance.Achievement.SetAchievementStep(GameAnalyticTrackType.SuperheroGemRecruited, recruitedPremium);
		
		m_scrollableArea.OnScroll += OnScrollAreaScrolling;
		
		PlayArrowAnim();
		// The scroll starts at the left end, so only the right arrow shows until the first scroll
		// event.
		m_leftArrow.gameObject.SetActive(false);
		
		MeasureContentLength();
	}
	
	public virtual void Reset() {
		for(int i = 0; i < mLevelCardList.Count; i++) {
			// Entries without a PopupHeroesCard component are skipped.
			PopupHeroesCard hero_card = (mLevelCardList[i]).GetComponent<PopupHeroesCard>();
			if(hero_card == null) {
				continue;
			}

			bool isRecruitable = GameUtils.GetHeroRecruitableStatusByType(hero_card.GetProperty);
			hero_card.SetIsLockAndRecruited(
				GameUtils.GetHeroLockStatusByType(hero_card.GetProperty),
				!isRecruitable
				);
		}
	}
	
	protected void OnClickBuyListener(PopupShopNewCardBase b) {
		// The tag holds the hero enum value as an int, set in Init.
		SuperheroLibrary.rowIds heroType = (SuperheroLibrary.rowIds)b.GetTag;
		SuperheroLibraryRow library_row = DataManager.GetSuperheroDataByID(heroType);
		int unlock_coin = library_row._UnlockCoin;
		int unlock_gem = library_row._UnlockGem;
		// Costs are passed negated, matching the negated amounts given to AddCoin and AddGem; if
		// funds fall short, nothing changes.
		if(BankUIManager.Instance.IsCoinGemEnoughPayWith(-unlock_coin, -unlock_gem, true)) {
			BankUIManager.Instance.AddCoin (-unlock_coin);
			BankUIManager.Instance.AddGem (-unlock_gem);
			
			PopupHeroesCard pop_card = (PopupHeroesCard)b;
			pop_card.SetIsLockAndRecruited(false, true);
			
			GameSaveSystem.Instance.HeroesInfo.SetHeroIsLock((SuperheroLibrary.rowIds)b.GetTag, false);
			GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.SuperheroRecruited, 1);
			if(library_row._IsPremium) {
				GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.SuperheroGemRecruited, 1);
			} else {
				GameSaveSystem.Instance.Achievement.TrackAchievement(GameAnalyticTrackType.SuperheroCoinRecruited, 1);
			}
			
			Dictionary<string, object> analytic_data = new Dictionary<string, object>();
			analytic_data.Add("heroID", heroType.ToString());
			Analytics.CustomEvent("recruitHero", analytic_data);
		}
	}
	
	protected void MeasureContentLength() {
		// Adds this object's local x offset plus 5 units of padding to the measured length.
		m_scrollableArea.ContentLength = m_scrollableArea.MeasureContentLength() + transform.localPosition.x + 5f;
	}
	
	protected void OnScrollAreaScrolling(tk2dUIScrollableArea area) {
		// Value runs from 0 at the left end to 1 at the right end; each arrow hides at its own
		// end.
		if(area.Value <= 0) {
			m_leftArrow.gameObject.SetActive(false);
		} else {
			m_leftArrow.gameObject.SetActive(true);
		}
		
		if(area.Value >= 1) {
			m_rightArrow.gameObject.SetActive(false);
		} else {
			m_rightArrow.gameObject.SetActive(true);
		}
	}
	
	public void ResetScrollToZero() {
		m_scrollableArea.Value = 0f;
	}
	
	protected void PlayArrowAnim() {
		float scale = 1.5f;
		float duration = 0.3f;
		// Loops forever, growing each arrow to 1.5 times its size and back every 0.3 seconds.
		DOTween.To(()=> m_leftArrow.scale, x=> m_leftArrow.scale = x, Vector3.one * scale, duration).SetLoops(-1, LoopType.Yoyo);
		DOTween.To(()=> m_rightArrow.scale, x=> m_rightArrow.scale = x, Vector3.one * scale , duration).SetLoops(-1, LoopType.Yoyo);
	}
	
}
