/*
 * Hero upgrade screen made of a scrollable hero list, a stat panel, a skill panel, scroll arrows
 * and the shared currency display. Init wires list clicks and scroll events and starts the arrow
 * pulse. ReadyThePop resets the list and moves the global bank UI under this popup. Picking a hero
 * fills both panels from that hero's saved levels and scales them in.
 */
using UnityEngine;
using Popup;
using DG.Tweening;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class PopupHeroUpgrade : PopupMain
{
	public PopupHeroUpgradeScrollableArea m_scrollableArea;

	public tk2dBaseSprite m_leftArrow;
	public tk2dBaseSprite m_rightArrow;

	public PopupHeroUpgradePanel m_heroUpgradePanel;
	public PopupHeroUpgradePanel m_heroSkillPanel;

	public GameObject m_leftObj;
	public GameObject m_rightObj;
	public GameObject m_bankContainer;


	public override void Init ()
	{
		base.Init ();

		m_scrollableArea.Init ();
		m_scrollableArea.OnHeroButtonClickedDelegate += OnHeroButtonClickedListener;
		m_scrollableArea.GetScrollableArea.OnScroll += OnScrollableAreaScrolling;
		m_heroSkillPanel.Init ();
		m_heroUpgradePanel.Init ();

		PlayArrowAnim ();
	}

	public override void ReadyThePop ()
	{
		base.ReadyThePop ();
		m_scrollableArea.Reset ();
		// Stays hidden until OnScrollableAreaScrolling reports a value above 0.
		m_leftArrow.gameObject.SetActive (false);
		base.ReadyThePop ();

		//set currency ui parent to this panel
		BankUIManager.Instance.transform.parent = m_bankContainer.transform;
		BankUIManager.Instance.transform.localPosition = Vector3.zero;
		BankUIManager.Instance.transform.localScale = Vector3.one;
		BankUIManager.Instance.gameObject.SetActive (true);
	}

	public override void OpenThePop ()
	{
		base.OpenThePop ();
		Analytics.CustomEvent("openHeroUpgrade", new Dictionary<string, object>());
	}

	protected void OnScrollableAreaScrolling(tk2dUIScrollableArea area)
	{
		// Value is the scroll position from 0 to 1, and each arrow hides at its own end; at 0.5
		// both arrows show.
		if(area.Value <= 0f)
		{
			m_leftArrow.gameObject.SetActive (false);
		}
		else
		{
			m_leftArrow.gameObject.SetActive (true);
		}

		if(area.Value >= 1f)
		{
			m_rightArrow.gameObject.SetActive (false);
		}
		else
		{
			m_rightArrow.gameObject.SetActive (true);
		}
	}

	protected void OnHeroButtonClickedListener(PopupHeroItem item)
	{
		//setting information to panels
		string heroType = item.GetHeroType.ToString();
		// For HOT_FIRE this gives "hot_fire_idle". The stat panel gets this lowercased name, while
		// the skill panel gets the raw type name, both from the same sprite collection.
		string clipName = string.Format("{0}_idle", heroType).ToLower();
		m_heroUpgradePanel.SetHeroSpriteByType(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.HERO_UPGRADE_SHOP_SPRITE_DATA).GetComponent<tk2dSpriteCollectionData>(), clipName);
		m_heroSkillPanel.SetHeroSpriteByType(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.HERO_UPGRADE_SHOP_SPRITE_DATA).GetComponent<tk2dSpriteCollectionData>(), item.GetHeroType.ToString());

		int heroLevel = GameUtils.GetHeroCurrentLevelByType (item.GetHeroType);
		int heroSkillLevel = GameUtils.GetHeroCurrentSkillLevelByType (item.GetHeroType);

		m_heroUpgradePanel.SetBuyButtonEnabled(!item.GetIsLocked);
		m_heroSkillPanel.SetBuyButtonEnabled(!item.GetIsLocked);

		m_heroUpgradePanel.UpdateOtherInformationByType (item.GetHeroType, heroLevel);
		// UpdateOtherInformationByType enables the buy button whenever the level is below the max,
		// so the locked-hero state is applied again after each panel update.
		m_heroUpgradePanel.SetBuyButtonEnabled(!item.GetIsLocked);
		m_heroSkillPanel.UpdateOtherInformationByType (item.GetHeroType, heroSkillLevel);

		m_heroSkillPanel.SetBuyButtonEnabled (!item.GetIsLocked);

		float duration = 0.2f;
		m_leftObj.transform.localScale = Vector3.one;
		// Setting the scale to one before From() makes each side grow from zero to full size over
		// 0.2 s, even if a previous pop was interrupted.
		m_leftObj.transform.DOScale (Vector3.zero, duration).From ();
		m_rightObj.transform.localScale = Vector3.one;
		m_rightObj.transform.DOScale (Vector3.zero, duration).From ();

	}

	/// <summary>
	/// Both arrows loop forever between their current scale and 2, every 0.3 s per direction;
	/// nothing here stops these tweens.
	/// </summary>
	protected void PlayArrowAnim()
	{
		float scale = 2f;
		float duration = 0.3f;

		DOTween.To (()
			=> m_leftArrow.scale,
			x => m_leftArrow.scale = x,
			Vector3.one* scale,
			duration).SetLoops (-1, LoopType.Yoyo);

		DOTween.To (()
			=> m_rightArrow.scale,
			x => m_rightArrow.scale = x,
			Vector3.one* scale,
			duration).SetLoops (-1, LoopType.Yoyo);	

	}
}
