/*
 * Villain info popup that wraps a villain scroll area and two pulsing arrows. Init builds the area
 * and subscribes to its scroll events. ReadyThePop returns the area to its start and hides the
 * left arrow. Scroll events then show or hide each arrow at its end.
 */
using UnityEngine;
using UnityEngine.Analytics;

using Google2u;
using DG.Tweening;
using System.Collections.Generic;

public class PopupVillainInfo : Popup.PopupMain {
	
	public PopupVillainInfoScrollableArea m_scrollableArea;
	public tk2dBaseSprite m_leftArrow;
	public tk2dBaseSprite m_rightArrow;
	
	public override void Init () {
		base.Init ();
		
		m_scrollableArea.Init();
		m_scrollableArea.GetScrollableArea.OnScroll += OnScrollableAreaScrolling;
		PlayArrowAnim();
	}
	
	public override void ReadyThePop () {
		base.ReadyThePop ();
		m_scrollableArea.Reset();

		// Reset scrolls to 0 without raising scroll events, so the left arrow is hidden here
		// directly.
		m_leftArrow.gameObject.SetActive(false);
	}
	
	public override void OpenThePop () {
		base.OpenThePop ();
		
		Analytics.CustomEvent("openVillainBible", new Dictionary<string, object> {});
	}
	
	protected void OnScrollableAreaScrolling(tk2dUIScrollableArea area) {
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
	
	protected void PlayArrowAnim()
	{
		float scale = 2f;
		float duration = 0.3f;
		// Pulses each arrow to twice its size and back every 0.3 seconds, looping forever.
		DOTween.To(()=> m_leftArrow.scale, x=> m_leftArrow.scale = x, Vector3.one * scale, duration).SetLoops(-1, LoopType.Yoyo);
		DOTween.To(()=> m_rightArrow.scale, x=> m_rightArrow.scale = x, Vector3.one * scale , duration).SetLoops(-1, LoopType.Yoyo);
	}
	
}
