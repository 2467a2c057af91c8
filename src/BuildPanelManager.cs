/*
 * Manages the pop-up of hero build buttons that opens at a tapped tile. Initialize stores the hero
 * ID list, makes one button per ID in the build slots, and starts hidden. SetIsShow activates the
 * panel and reloads the buttons for the build type: LAND lists blocker heroes and PLATFORM lists
 * shooter or supporter heroes. When it shows, it also places the panel beside the tile, moves each
 * button to the remaining slot nearest the tile, and animates in. The buttons call
 * onBuildActorEvent directly, and Refresh re-checks affordability against the current gem count
 * while the panel is open.
 */
using UnityEngine;
using System;
using Google2u;
using System.Collections.Generic;
using DG.Tweening;

public class BuildPanelManager : MonoSingleton<BuildPanelManager>
{
	public Action<SuperheroLibrary.rowIds> onBuildActorEvent;
	public GameObject buildButtonPrefab;

	public Transform[] buildSlotList;
	
	List<SuperheroLibrary.rowIds> actorIdBuildList;
	List<HeroBuildButton> mHeroBuildButtonList;

	public BoxCollider mBuildPanelCollider;

	HeroBuildType currentBuildType = HeroBuildType.NONE;

	/// <summary>
	/// Tied to the GameObject's active flag, which SetIsShow sets.
	/// </summary>
	public bool IsShow {
		get {
			return this.gameObject.activeSelf;
		}
	}

	/// <summary>
	/// currentBuildType is stored last, after the reload, so Refresh can repeat the same filter
	/// later.
	/// </summary>
	public void SetIsShow(bool isShow , HeroBuildType buildType , Vector3 byPosition = default(Vector3) , Vector3 tilePos = default(Vector3) ) {
		this.gameObject.SetActive (isShow);
		ReloadBuildButtonUIByBuildType ( buildType );
		this.OnStateChangedListener (isShow, byPosition , tilePos );
		currentBuildType = buildType;
	}

	public void Refresh(){
		if( IsShow )
			ReloadBuildButtonUIByBuildType ( currentBuildType );
	}

	/// <summary>
	/// These checks only log and don't stop the component.
	/// </summary>
	void Awake()
	{
		if (buildButtonPrefab == null) {
			DebugManager.Error ("Build button prefab not setup yet.");
		}

		if (buildSlotList == null) {
			DebugManager.Error ("Build slot list not setup yet.");
		}
	}

	void OnDestroy()
	{
		this.onBuildActorEvent = null;
	}

	/// <summary>
	/// More IDs than slots is refused with an error, because each button needs a slot of its own. A
	/// null list logs a warning and gives an empty list, so no buttons are made.
	/// </summary>
	public void Initialize(List<SuperheroLibrary.rowIds> actorIdList, Action<SuperheroLibrary.rowIds> onBuildActorEvent) {

		if (actorIdList != null && buildSlotList.Length < actorIdList.Count) {
			DebugManager.Error ("Number of actor list is more than the build slots");
			return;
		}

		if (actorIdList != null) {
			actorIdBuildList = actorIdList;

			if (actorIdBuildList.Count > buildSlotList.Length){
				actorIdBuildList.RemoveRange(buildSlotList.Length - 1, buildSlotList.Length - actorIdBuildList.Count);
			}
		} else {
			DebugManager.Warning ("No superhero in build list.");
			actorIdBuildList = new List<SuperheroLibrary.rowIds>();
		}

		this.onBuildActorEvent = onBuildActorEvent;
		SetupBuildButtonsUI();
		SetIsShow(false, HeroBuildType.NONE);
	}

	/// <summary>
	/// Buttons go into the slots in list order. Button i holds hero i, and SetIsShow may later
	/// reassign both the slot and the ID.
	/// </summary>
	public void SetupBuildButtonsUI () {
		mHeroBuildButtonList = new List<HeroBuildButton>();

		int index = 0;
		foreach (SuperheroLibrary.rowIds actorId in actorIdBuildList) {
			HeroBuildButton buildBtn = CreateBuildButton();
			buildBtn.ActorId = actorId;
			buildBtn.OnBuildEvent = onBuildActorEvent;

			buildBtn.transform.parent = buildSlotList[index++];
			buildBtn.transform.localPosition = Vector3.zero;
			buildBtn.transform.localScale = Vector3.one;

			mHeroBuildButtonList.Add( buildBtn );
		}
	}

	/// <summary>
	/// Greedy placement: each button in turn takes the nearest slot still free, measured in XY
	/// only. Slots 6 units or closer to the point are skipped. When no slot is farther than 6,
	/// index 0 is kept, so the first free slot is used. A used slot is removed, so two buttons
	/// never share one.
	/// </summary>
	protected void RefreshButtonBuildListByNeareastPos( Vector3 pos ){
		int index = 0;
		int indexOfNearestTile = 0;
		float minDistance = float.MaxValue;
		float distanceForSeperateTile = 6f;

		List<Transform> availableBuildSlots = new List<Transform>();
		foreach (Transform tile in buildSlotList) {
			availableBuildSlots.Add(tile);
		}

		for ( int x = 0; x < mHeroBuildButtonList.Count; ++x)
		{
			indexOfNearestTile = 0;
			minDistance = float.MaxValue;
			index = 0;
			foreach( Transform tile in availableBuildSlots )
			{
				Vector3 tilePos = tile.position;
				Vector2 posB = new Vector2(pos.x , pos.y);
				Vector2 tilePosV2 = new Vector2(tilePos.x , tilePos.y);
				float distance = Vector2.Distance( posB , tilePosV2);
				if (distance < minDistance && distance > distanceForSeperateTile ) {
					indexOfNearestTile = index;
					minDistance = distance;
				}
				index++;
			}
			
			mHeroBuildButtonList[x].transform.parent = availableBuildSlots[indexOfNearestTile];
			mHeroBuildButtonList[x].transform.localPosition = Vector3.zero ;
			mHeroBuildButtonList[x].transform.localScale = Vector3.one;
			availableBuildSlots.RemoveAt( indexOfNearestTile );

		}
	}

	/// <summary>
	/// Compacts the matching heroes into the first buttons: x walks the hero list while index
	/// counts the matches. Example: heroes [A blocker, B shooter, C blocker] with LAND give button
	/// 0 hero A and button 1 hero C, and button 2 is hidden. NONE matches nothing, so every button
	/// is hidden. Reload gets true when gems are below the hero's cost.
	/// </summary>
	void ReloadBuildButtonUIByBuildType( HeroBuildType type ){

		int index = 0 ;
		int gems = IngameResourceHudManager.Instance.GetBlueGemNumber();
		switch (type) {
		case HeroBuildType.LAND:
			for ( int x = 0 ; x < mHeroBuildButtonList.Count ; ++x )
			{
				if( !DataManager.GetSuperheroDataByID( actorIdBuildList[x] )._HeroType.Equals(global::Google2u.HeroType.rowIds.BLOCKER.ToString()))
					continue;
				bool isBuyable = gems >= DataManager.GetSuperheroDataByID( actorIdBuildList[x] )._Cost;
				HeroBuildButton btn = mHeroBuildButtonList[index];
				btn.gameObject.SetActive( true );
				btn.ActorId = actorIdBuildList[x] ;
				btn.Reload( !isBuyable );
				index++;
			}
			break;
		
		case HeroBuildType.PLATFORM:
			for ( int x = 0 ; x < mHeroBuildButtonList.Count ; ++x )
			{
				if( !DataManager.GetSuperheroDataByID( actorIdBuildList[x] )._HeroType.Equals(global::Google2u.HeroType.rowIds.SHOOTER.ToString()) && 
				   !DataManager.GetSuperheroDataByID( actorIdBuildList[x] )._HeroType.Equals(global::Google2u.HeroType.rowIds.SUPPORTER.ToString()))
					continue;
				bool isBuyable = gems >= DataManager.GetSuperheroDataByID( actorIdBuildList[x] )._Cost;
				HeroBuildButton btn = mHeroBuildButtonList[index];
				btn.gameObject.SetActive( true );
				btn.ActorId = actorIdBuildList[x] ;
				btn.Reload( !isBuyable );
				index++;
			}
			break;
		
		}

		// disable inactive
		for( int x = index ; x < mHeroBuildButtonList.Count ; ++x )
		{
			HeroBuildButton btn = mHeroBuildButtonList[x];
			btn.gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// Works only when showing. Hiding just relies on the SetActive(false) call already made.
	/// </summary>
	public void OnStateChangedListener(bool isShow , Vector3 posAt , Vector3 tilePos ) {

		if(isShow){

			// posAt is converted from UI to world and keeps the panel's own z. This is where the
			// move animation starts.
			Vector3 pos = ScreenManager.UIConvertToWorldPosition(posAt);
			pos.z = transform.position.z;
			float sizeOffset = 3f;
			// The tile goes from world to screen and then to UI space, so it can be compared with
			// ScreenManager.Width. The panel is placed to the right of the tile unless that would
			// pass half the width, in which case it goes to the left. Example: extents.x 10, tile
			// x 30, Width 80: 30 + 20 + 3 = 53 > 40, so X = 30 − 10 − 9 = 11.
			Vector3 tilePosInScreenSpace = Camera.main.WorldToScreenPoint(tilePos);
			Vector3 tilePositionInUI = ScreenManager.UIConvertToWorldPosition(tilePosInScreenSpace);
			if (tilePositionInUI.x + mBuildPanelCollider.bounds.extents.x*2 + sizeOffset > ScreenManager.Width/2)
				mBuildPanelCollider.transform.SetX( tilePositionInUI.x - mBuildPanelCollider.bounds.extents.x - sizeOffset*3);
			else
				mBuildPanelCollider.transform.SetX( tilePositionInUI.x + mBuildPanelCollider.bounds.extents.x + sizeOffset);
			RefreshButtonBuildListByNeareastPos(tilePositionInUI);
			transform.localScale = Vector3.one;
			// Scale and position both tween from their start values to the current ones. SetAs
			// copies the scale tween's settings, such as the ease and unscaled update, to the
			// move.
			Tweener scaleTween = transform.DOScale( Vector3.zero , 0.3f ).SetEase(Ease.OutBack).SetUpdate(true).From();
			transform.DOLocalMove( pos , 0.3f).SetAs(scaleTween).From();
			
		}
	}
	
	public void SetTarget(Transform target) {
	}
	
	private HeroBuildButton CreateBuildButton() {
		GameObject buttonObject = Instantiate(buildButtonPrefab);
		return buttonObject.GetComponent<HeroBuildButton>();
	}
}
