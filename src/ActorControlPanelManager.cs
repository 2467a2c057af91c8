/*
 * Shows a floating panel of upgrade and sell buttons over one selected Actor and reports which
 * action the player picked. Initialize caches the tk2d components from the two button objects and
 * hides the panel, so it must run before IsShow, SetButtonState or SetButtonCollideEnabled are
 * used. SetTarget attaches the panel to an actor, and Update moves it after that actor every
 * frame. Showing slides the buttons out and turns on the target's HUD. Hiding clears the button
 * texts and drops the target. OnSell passes the current target to its listener and then hides the
 * panel.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class ActorControlPanelManager : MonoSingleton<ActorControlPanelManager>
{
	public Action<Actor> OnUpgradeEvent;
	public Action<Actor> OnSellEvent;

	public GameObject btnUpgrade;
	public GameObject btnSell;

	public tk2dTextMesh textUpgrade;
	public tk2dTextMesh textSell;

	public BoxCollider uiCollider;

	private tk2dUIItem inputUpgrade;
	private tk2dUIItem inputSell;

	private tk2dUISoundItem soundUpgrade;
	private tk2dUISoundItem soundSell;

	private tk2dSprite spriteUpgrade;
	private tk2dSprite spriteSell;

	private tk2dUITweenItem tweenUpgrade;
	private tk2dUITweenItem tweenSell;

	private Actor followTarget;

	bool _isShow;
	/// <summary>
	/// Setting this turns every child on or off together. The target's HUD is switched before the
	/// target is cleared, so on hide the previous target still gets ShowHUD(false).
	/// </summary>
	public bool IsShow {
		get { return _isShow; }
		set {
			_isShow = value;
			Helper.SetAllChildsActive(transform, _isShow);
			if (_isShow) {
				// From() runs the tween from the panel's centre back to each button's placed
				// position. SetUpdate(true) runs it on unscaled time, so it still plays when
				// Time.timeScale is zero. The delays of 0.05 s and 0.15 s make the sell button
				// follow the upgrade button.
				inputUpgrade.transform.DOLocalMove (Vector3.zero, 0.2f).SetDelay(0.05f).SetUpdate(true).From();
				inputSell.transform.DOLocalMove (Vector3.zero, 0.2f).SetDelay(0.15f).SetUpdate(true).From();
			}

			if (followTarget != null) {
				followTarget.ShowHUD(_isShow);
			}

			if (!_isShow) {
				ClearButtonsText();
				followTarget = null;
			}
		}
	}

	void OnDestroy()
	{
		this.OnUpgradeEvent = null;
		this.OnSellEvent = null;
	}

	void Update(){
		UpdateHUDPosition ();
	}

	private void OnUpgrade()
	{
		// The event gets the current target, which may be null, and the panel hides only when a
		// listener is attached.
		if (this.OnUpgradeEvent != null ) {
			OnUpgradeEvent( followTarget );
			this.IsShow = false;
		}
	}
	
	public void OnSell()
	{
		if (this.OnSellEvent != null ) {
			OnSellEvent( followTarget );
			this.IsShow = false;
		}
	}

	/// <summary>
	/// Each component is looked up with GetComponentInChildren on its button, so a button without
	/// one leaves that field null. UpdateButtonState and UpdateButtonSprite check for that before
	/// using it.
	/// </summary>
	public void Initialize() {
		if (btnUpgrade == null || btnSell == null) {
			DebugManager.Error ("Control panel button(s) not found.");
		}

		if (textUpgrade == null || textSell == null) {
			DebugManager.Error ("Control panel text(s) not found.");
		}

		inputUpgrade = btnUpgrade.GetComponentInChildren<tk2dUIItem>();
		inputSell = btnSell.GetComponentInChildren<tk2dUIItem>();

		soundUpgrade = btnUpgrade.GetComponentInChildren<tk2dUISoundItem>();
		soundSell = btnSell.GetComponentInChildren<tk2dUISoundItem>();

		spriteUpgrade = btnUpgrade.GetComponentInChildren<tk2dSprite>();
		spriteSell = btnSell.GetComponentInChildren<tk2dSprite>();

		tweenUpgrade = btnUpgrade.GetComponentInChildren<tk2dUITweenItem>();
		tweenSell = btnSell.GetComponentInChildren<tk2dUITweenItem>();

		this.IsShow = false;
	}

	/// <summary>
	/// Moves the panel at once so it doesn't appear at the old spot for a frame.
	/// </summary>
	public void SetTarget(Actor target) {
		followTarget = target;
		UpdateHUDPosition();
	}
	
	public Actor GetTarget() {
		return followTarget;
	}

	public void SetSkillButtonReadied(bool isSkillReady) {
		this.SetButtonState (ActorControlButtonType.SKILL, isSkillReady);
	}
	
	/// <summary>
	/// Turns only the button's Collider on or off, so taps stop while the sprite and sound stay as
	/// they are. SKILL has no button here and is ignored.
	/// </summary>
	public void SetButtonCollideEnabled(ActorControlButtonType buttonType, bool isEnable) {
		switch(buttonType) {
		case ActorControlButtonType.UPGRADE:
			this.inputUpgrade.GetComponent<Collider>().enabled = isEnable;
			break;
		case ActorControlButtonType.SKILL:
			break;
		case ActorControlButtonType.SELL:
			this.inputSell.GetComponent<Collider>().enabled = isEnable;
			break;
		}
	}
	
	/// <summary>
	/// Turns the input, sound and tween components on or off together and swaps in the enabled or
	/// greyed-out sprite. SKILL is a no-op.
	/// </summary>
	public void SetButtonState(ActorControlButtonType buttonType, bool isEnable){
		switch (buttonType) {
		case ActorControlButtonType.UPGRADE:
			UpdateButtonState(this.inputUpgrade, this.soundUpgrade, this.tweenUpgrade, isEnable);
			UpdateButtonSprite(this.spriteUpgrade, isEnable ? "hud_upgrade" : "hud_not_upgrade");
			break;
		case ActorControlButtonType.SKILL:
			break;
		case ActorControlButtonType.SELL:
			UpdateButtonState(this.inputSell, this.soundSell, this.tweenSell, isEnable);
			UpdateButtonSprite(this.spriteSell, isEnable ? "hud_sell" : "hud_not_sell");
			break;
		}
	}
	
	public void SetButtonText(ActorControlButtonType buttonType, string buttonText){
		switch (buttonType) {
		case ActorControlButtonType.UPGRADE:
			this.textUpgrade.text = buttonText;
			break;
		case ActorControlButtonType.SELL:
			this.textSell.text = buttonText;
			break;
		}
	}

	/// <summary>
	/// Returns false when no actor is targeted.
	/// </summary>
	public bool CheckIsTargetingWithActorId(int actorId) {
		if (followTarget != null) {
			return followTarget.id == actorId;
		}

		return false;
	}
	
	private void UpdateButtonState(tk2dUIItem inputItem, tk2dUISoundItem soundItem, tk2dUITweenItem tweenItem, bool isEnable){
		if (inputItem) {
			inputItem.enabled = isEnable;
		}
		
		if (soundItem) {
			soundItem.enabled = isEnable;
		}
		
		if (tweenItem) {
			tweenItem.enabled = isEnable;
		}
	}

	private void UpdateButtonSprite(tk2dSprite sprite, string spriteName){
		if (sprite) {
			sprite.SetSprite (spriteName);
		}
	}
	
	/// <summary>
	/// Converts the target's world position into UI space. If the panel's top edge (pos.y plus
	/// collider height) would go past ScreenManager.Height/2, it flips below that point, lowered by
	/// its height plus 2. Example: Height 100, pos.y 40, collider height 15: 55 &gt; 50, so pos.y
	/// becomes 40 − 17 = 23.
	/// </summary>
	private void UpdateHUDPosition () {
		
		if (followTarget != null) {
			Vector3 pos = LevelController.WorldPositionToUIPosition(followTarget.transform);
			if( (pos.y + uiCollider.bounds.size.y ) > ScreenManager.Height/2 )
				pos.y -= Mathf.Abs(uiCollider.bounds.size.y) + 2 ;
			transform.SetLocalXY(pos.x, pos.y);
		}
	}

	private void ClearButtonsText() {
		this.SetButtonText(ActorControlButtonType.UPGRADE, string.Empty);
		this.SetButtonText(ActorControlButtonType.SELL, string.Empty);
	}

}
