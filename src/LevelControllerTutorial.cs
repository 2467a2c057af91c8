/*
 * Runs the tutorial level as a fixed chain of steps, kept in m_tutorialStep, on top of the normal
 * LevelController. Step0 waits for a tap on the input layer, which shrinks the guide sprites and
 * opens Step1: a paused pop-up asking for a build on the first highlighted tile. Building in Step1
 * starts the game, and a timed delay then leads to Step2, a build on the second tile. Building
 * there starts another delay before Step3, which teaches the hero skill. Using the skill leads,
 * after a delay, to Step4, which teaches upgrading. Upgrading goes straight to Step5, which
 * disables every panel button. Actor taps are accepted only in Steps 3 and 4, and while the panel
 * is open they limit its buttons to the one being taught.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Google2u;
using DG.Tweening;

public class LevelControllerTutorial : LevelController {

	public List<SuperheroLibrary.rowIds> tutorialSuperheroBuildList;
	public float timeForGotoBuildLandSuperhero = 10f;
	public float timeForLearnUseSuperheroSkill = 12f;
	public float timeForLearnUpgradeSuperhero = 10f;
	public float timeForDisableUpgradeSuperhero;
	public Transform m_allTiles;
	public Transform m_tutorialPop ;
	public tk2dTextMesh m_tutorialPopText;
	public Transform m_tutorialPopMask;
	public Transform m_tutorialCursor ;
	public Transform m_tutorialCursorGUI ;
	public Transform[] m_tutorialTileStepList;
	public tk2dUIItem m_inputLayer ;
	public tk2dBaseSprite[] m_tutorialGuideUI ;

	TutorialStep m_tutorialStep;

	enum TutorialStep : int {
		STEP_0 = 0,
		STEP_1 = 1,
		STEP_2 = 2,
		STEP_3 = 3,
		STEP_4 = 4,
		STEP_5 = 5,

	}

	/// <summary>
	/// Sets both the collider and the visual state of each panel button, so a disabled button can't
	/// be tapped and also looks greyed out.
	/// </summary>
	void SetOnlyAllowSellSkillUpgrade(bool sell , bool skill , bool upgrade ){
		ActorControlPanelManager.Instance.SetButtonCollideEnabled( ActorControlButtonType.SELL , sell );
		ActorControlPanelManager.Instance.SetButtonCollideEnabled( ActorControlButtonType.SKILL , skill );
		ActorControlPanelManager.Instance.SetButtonCollideEnabled( ActorControlButtonType.UPGRADE , upgrade );
		
		ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.UPGRADE, upgrade);
		ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.SKILL, skill);
		ActorControlPanelManager.Instance.SetButtonState(ActorControlButtonType.SELL, sell);
	}
	
	//Levelcontroller
	public override void ReadyToStartGame(){
		IngameBoosterHudManager.Instance.SetBombButtonVisibility(false);
		Step0 ();
	}
	
	/// <summary>
	/// The playback speed button is hidden after base.StartGame.
	/// </summary>
	public override void StartGame(){
		base.StartGame();
		GUIPanelManager.Instance.HidePlaybackSpeedButton ();
		
	}
	
	/// <summary>
	/// Uses the inspector list tutorialSuperheroBuildList instead of the normal hero list.
	/// </summary>
	protected override void SetupHeroPanel (){
		BuildPanelManager.Instance.Initialize(tutorialSuperheroBuildList, this.OnBuildHero);
	}
	
	/// <summary>
	/// The pop-up, its text and the game pause change together. The step countdowns use scaled
	/// WaitForSeconds, so they begin only after the pop-up is closed.
	/// </summary>
	protected void SetPopActive( bool active ){
		m_tutorialPop.gameObject.SetActive (active);
		m_tutorialPopText.gameObject.SetActive (active);
		GameController.Instance.Pause(active);
	}
	
	/// <summary>
	/// Turns on only the given tile's BoxCollider2D and turns off the rest, so the player can tap
	/// that tile alone. Null disables every tile. The mask and cursor are moved over the matching
	/// tile in X and Y only, keeping their own z.
	/// </summary>
	void SetThisTileEnabledOnly(Transform tile) {
		Transform highlightTile = null;
		for (int i = 0; i < m_allTiles.childCount; ++i)
		{
			if( m_allTiles.GetChild(i).Equals( tile ) && tile != null ){
				highlightTile = m_allTiles.GetChild(i);
				m_allTiles.GetChild(i).GetComponent<BoxCollider2D>().enabled = true;
			}
			else
				m_allTiles.GetChild(i).GetComponent<BoxCollider2D>().enabled = false;
		}
		
		if( highlightTile != null ){
			Vector3 pos = highlightTile.transform.position;
			Vector3 newParentPos = m_tutorialPopMask.transform.position;
			newParentPos.x = pos.x ;
			newParentPos.y = pos.y ;
			m_tutorialPopMask.transform.position = newParentPos;
			
			Vector3 posCursor =  highlightTile.transform.position;
			Vector3 newCursor = m_tutorialCursor.transform.position;
			newCursor.x = posCursor.x ;
			newCursor.y = posCursor.y ;
			m_tutorialCursor.transform.position = newCursor ;
			
		}
	}
	/// <summary>
	/// Moves the mask and cursor like SetThisTileEnabledOnly but leaves the colliders as they are.
	/// </summary>
	void SetHighlightThisTileOnly(Transform tile) {
		if( tile != null ){
			Vector3 pos = tile.transform.position;
			Vector3 newParentPos = m_tutorialPopMask.transform.position;
			newParentPos.x = pos.x ;
			newParentPos.y = pos.y ;
			m_tutorialPopMask.transform.position = newParentPos;
			
			Vector3 posCursor = tile.transform.position;
			Vector3 newCursor = m_tutorialCursor.transform.position;
			newCursor.x = posCursor.x ;
			newCursor.y = posCursor.y ;
			m_tutorialCursor.transform.position = newCursor ;
			
		}
	}
	
	/// <summary>
	/// Every tile is disabled and the mask hidden until the player taps the input layer.
	/// </summary>
	void Step0(){
		m_tutorialStep = TutorialStep.STEP_0;
		m_inputLayer.OnClick += this.OnClickInputLayer;
		m_tutorialPopText.gameObject.SetActive(false);
		SetThisTileEnabledOnly( null );
		m_tutorialPopMask.gameObject.SetActive( false );
		GUIPanelManager.Instance.ShowVillainWaveButton(true);
	}
	
	/// <summary>
	/// Acts only in Step0. All guide sprites are joined into one sequence so they shrink at the
	/// same time, and Step1 runs when it finishes. SetUpdate(true) runs the sequence on unscaled
	/// time. The input layer is turned off so it can't trigger again.
	/// </summary>
	void OnClickInputLayer(){
		if( m_tutorialStep == TutorialStep.STEP_0 ){
			Sequence mySequence = DOTween.Sequence();
			mySequence.OnComplete(()=>{Step1();}).SetUpdate(true);
			foreach( tk2dBaseSprite sprite in m_tutorialGuideUI )
				mySequence.Join( HideAllGuideUITween( sprite ) );
			mySequence.Play();
			m_inputLayer.gameObject.SetActive(false);
		}
	}
	
	Tween HideAllGuideUITween( tk2dBaseSprite sprite ){
		return DOTween.To(() => sprite.scale, x => sprite.scale = x, Vector3.zero, 0.4f).SetEase(Ease.InBack);
	}
	
	/// <summary>
	/// Only the first step tile takes taps. The villain wave button is hidden so the player builds
	/// first.
	/// </summary>
	void Step1(){
		m_tutorialStep = TutorialStep.STEP_1;
		m_tutorialPopMask.gameObject.SetActive( true );
		m_tutorialCursor.gameObject.SetActive( true );
		m_tutorialPopText.gameObject.SetActive( true );
		Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (74));
		SetThisTileEnabledOnly( m_tutorialTileStepList[0] );
		GUIPanelManager.Instance.SetSpawnVillainWaveButtonAppearanceInDuration(false, -1f);
		SetPopActive( true );

	}
	
	void Step2(){
		m_tutorialStep = TutorialStep.STEP_2;
		Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (75));
		SetThisTileEnabledOnly( m_tutorialTileStepList[1] );
		SetPopActive( true );
		m_tutorialPopMask.gameObject.SetActive( true );
	}
	
	void Step3(){
		m_tutorialStep = TutorialStep.STEP_3;
		Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (76));
		SetHighlightThisTileOnly( m_tutorialTileStepList[0] );
		SetPopActive( true );
		m_tutorialPopMask.gameObject.SetActive( true );
	}
	
	void Step4(){
		m_tutorialStep = TutorialStep.STEP_4;
		Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (84));
		SetHighlightThisTileOnly( m_tutorialTileStepList[0] );
		SetPopActive( true );
		m_tutorialPopMask.gameObject.SetActive( true );
		m_tutorialCursor.gameObject.SetActive( true );
		m_tutorialCursorGUI.gameObject.SetActive( false );
	}
	
	void Step5(){
		m_tutorialStep = TutorialStep.STEP_5;
		SetOnlyAllowSellSkillUpgrade( false , false , false );
	}

	/// <summary>
	/// The base build runs first. In Step1, StartGame runs before the pop-up closes. Other steps
	/// have no tutorial action here.
	/// </summary>
	protected override void OnBuildHero(SuperheroLibrary.rowIds heroId){
		base.OnBuildHero (heroId);
		switch( m_tutorialStep ){
		case TutorialStep.STEP_1:
			StartGame();
			SetPopActive( false );
			StartCoroutine(CountdownForStep2());
			break;
		case TutorialStep.STEP_2:
			SetPopActive( false );
			StartCoroutine(CountdownForStep3());
			break;
		}
	}

	
	protected IEnumerator CountdownForStep2(){
		yield return new WaitForSeconds(timeForGotoBuildLandSuperhero);
		Step2 ();
	}
	
	protected IEnumerator CountdownForStep3(){
		yield return new WaitForSeconds(timeForLearnUseSuperheroSkill);
		Step3 ();
	}
	
	protected IEnumerator CountdownForStep4(){
		yield return new WaitForSeconds(timeForLearnUpgradeSuperhero);
		Step4 ();
	}
	
	protected IEnumerator CountdownForStep5(){
		yield return new WaitForSeconds(timeForDisableUpgradeSuperhero);
		Step5 ();
	}
	
	/// <summary>
	/// Taps on actors are ignored outside Steps 3 and 4. After the base handler, an open panel is
	/// limited to upgrade in Step 4 or skill in Step 3. In Step 4, the GUI cursor is placed at the
	/// panel's world position offset by (−2.5, +5), and the prompt text changes.
	/// </summary>
	protected override bool ActorInputHandler (Vector3 tapPosition){

		if( m_tutorialStep != TutorialStep.STEP_3 && m_tutorialStep != TutorialStep.STEP_4 )
			return false;
		bool handled = base.ActorInputHandler (tapPosition);
		if (ActorControlPanelManager.Instance.IsShow) {
			switch (m_tutorialStep) {
			case TutorialStep.STEP_4:
			{
 				SetOnlyAllowSellSkillUpgrade( false , false , true );
				Vector3 pos = ActorControlPanelManager.Instance.transform.position;
				pos = LevelController.UIPositionToWorldPosition( pos );
				pos.z = m_tutorialCursorGUI.transform.position.z ;
				pos.x += -2.5f ;
				pos.y += 5f ;
				m_tutorialCursorGUI.transform.position = pos ;
				m_tutorialCursor.gameObject.SetActive( false );
				m_tutorialCursorGUI.gameObject.SetActive( true );
				Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (85));
				break;
			}
			default:
				SetOnlyAllowSellSkillUpgrade( false , true , false );
				break;
			}
		}
		return handled;
	}
	
	/// <summary>
	/// In Step 4, a tap that leaves the panel closed moves the cursor back to the first tile and
	/// restores the Step 4 prompt.
	/// </summary>
	protected override void OnTap (Vector3 tapPosition){
		base.OnTap (tapPosition);

 		if (!ActorControlPanelManager.Instance.IsShow) {
			switch( m_tutorialStep ){
			case TutorialStep.STEP_4:
				{
				Vector3 pos = m_tutorialTileStepList[0].transform.position;
				pos.z = m_tutorialCursor.transform.position.z ;
				m_tutorialCursor.transform.position = pos ;
				m_tutorialCursorGUI.gameObject.SetActive( false );
				m_tutorialCursor.gameObject.SetActive( true );
				Utils.Settk2dTextMesh (m_tutorialPopText, StringTable.GetString (84));
				break;
				}
			}
		}
	}

	/// <summary>
	/// The tutorial action runs before the base skill call: it closes the pop-up, disables all
	/// tiles and starts the Step 4 countdown.
	/// </summary>
	protected override void OnSkillActor(Actor targetActor){
		switch( m_tutorialStep ){
		case TutorialStep.STEP_3 :
			SetPopActive( false );
			SetThisTileEnabledOnly(null);
			StartCoroutine(CountdownForStep4());
			break;
		}
		base.OnSkillActor (targetActor);
	}

	/// <summary>
	/// Upgrading in Step 4 moves on to Step5 right away, without a countdown, before the base
	/// upgrade runs.
	/// </summary>
	protected override void OnUpgradeActor(Actor targetActor){
		switch( m_tutorialStep ){
		case TutorialStep.STEP_4 :
			SetPopActive( false );
			SetThisTileEnabledOnly(null);
			Step5();
			break;
		}
		base.OnUpgradeActor(targetActor);
	}
}
