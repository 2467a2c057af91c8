/*
 * Runs a two-panel screen cover that survives scene loads. Close slides the panels from off-screen
 * to meet at the centre with a bounce, and Open slides them apart again. Each move waits the given
 * seconds and runs on unscaled time. An input-blocking collider is enabled during animation; after
 * opening, the panels and blocker are turned off, but after closing they stay on. The Complete
 * delegates fire once and are cleared, while the Single delegates stay set and run on every open
 * start or close finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Analytics;

public class ScreenTransitionManager : MonoBehaviour {
	public GameObject m_left;
	public GameObject m_right;
	/// <summary>
	/// Delay before each slide, taken from the latest Open or Close call.
	/// </summary>
	private float m_waitForSeconds = 0;
	
	public System.Action OnCompleteClosedDelegate;
	public System.Action OnCompleteOpenedDelegate;
	
	public System.Action OnOpenSingleDelegate;
	public System.Action OnClosedSingleDelegate;
	
	public tk2dUIItem m_inputBlockLayer;
	
	private bool m_isClosed = false;
	/// <summary>
	/// Seconds each slide takes.
	/// </summary>
	protected float m_duration = 1;
	
	private void Awake() {
		DontDestroyOnLoad(this.gameObject);
	}
	
	public void Open(float waitSeconds) {
		m_waitForSeconds = waitSeconds;
		if(OnOpenSingleDelegate != null) {
			OnOpenSingleDelegate();
		}
		SetActive(true);
		StartCoroutine(AnimOpen());
	}
	
	private void OnLevelWasLoaded() {
	}
	
	IEnumerator AnimOpen() {
		m_left.transform.SetLocalY(0);
		m_right.transform.SetLocalY(0);
		
		// Waiting zero seconds puts the tweens off by one frame after the panels are placed.
		yield return new WaitForSeconds(0);
		
		// SetUpdate(true) makes the tweens ignore Time.timeScale. Only the left panel carries the
		// completion callback; both panels share the same duration and delay.
		m_left.transform.DOLocalMove(new Vector3(0, ScreenManager.Height), m_duration).SetDelay(m_waitForSeconds).OnComplete(OnCompleteOpened).SetUpdate(true);
		m_right.transform.DOLocalMove(new Vector3(0, -ScreenManager.Height), m_duration).SetDelay(m_waitForSeconds).SetUpdate(true);
	}

	IEnumerator AnimClose() {
		m_left.transform.SetLocalY(ScreenManager.Height);
		m_right.transform.SetLocalY(-ScreenManager.Height);
		
		yield return new WaitForSeconds(0);
		
		m_left.transform.DOLocalMove(Vector3.zero, m_duration).SetDelay(m_waitForSeconds).SetEase(Ease.OutBounce).OnComplete(OnCompleteClosed).SetUpdate(true);
		m_right.transform.DOLocalMove(Vector3.zero, m_duration).SetDelay(m_waitForSeconds).SetEase(Ease.OutBounce).SetUpdate(true);
	}
	
	public void Close(float waitSeconds) {
		m_waitForSeconds = waitSeconds;
		SetActive(true);
		StartCoroutine(AnimClose());
	}
	
	private void OnCompleteOpened() {
		// Opening clears m_isClosed and closing sets it, so it tells whether the screen is covered.
		m_isClosed = false;
		if(OnCompleteOpenedDelegate != null) {
			OnCompleteOpenedDelegate();
			OnCompleteOpenedDelegate = null;
		}
		// The panels and blocker go inactive only after opening; after closing they stay up to
		// cover the screen.
		SetActive(false);
	}
	
	private void OnCompleteClosed() {
		m_isClosed = true;
		if(OnClosedSingleDelegate != null) {
			OnClosedSingleDelegate();
		}
		
		if(OnCompleteClosedDelegate != null) {
			OnCompleteClosedDelegate();
			OnCompleteClosedDelegate = null;
		}
	}
	
	public void SetActive(bool v) {
		m_left.SetActive(v);
		m_right.SetActive(v);
		
		// Disabling the collider lets clicks pass through the blocking layer.
		m_inputBlockLayer.GetComponent<Collider>().enabled = v;
	}
	
	public bool IsClosed() {
		return m_isClosed;
	}
}
