/*
 * Tracks villains first met during a level and slides a button onto the screen that hands their
 * ids to a listener when clicked. InsertNewDiscoverEnemy only adds ids that save data still flags
 * as new and that are not yet listed. ShowDiscoverItemButton tweens the button in when the list is
 * non-empty, and a click passes the list on, then tweens the button back and deactivates it.
 * UpdateEnemiesWasDiscovered clears the save flags for the listed ids. The list is created in
 * Init, which the Instance getter calls, so methods that read it rely on that having run.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

[RequireComponent(typeof(tk2dCameraAnchor))]
public class IngameEnemyDiscoverManager : MonoBehaviour
{
	/// <summary>
	/// Receives a new array copied from the list, so the listener keeps its ids even after the list
	/// is cleared.
	/// </summary>
	public Action<Google2u.VillainLibrary.rowIds[]> onClickDiscoverItemDelegate;

	public GameObject discoverItemButton;

	public Transform fromLocation;
	public Transform toLocation;
		
	private tk2dCameraAnchor cameraAnchor;

	/// <summary>
	/// Ids found since the last reset, without duplicates.
	/// </summary>
	private List<Google2u.VillainLibrary.rowIds> newDiscoveredEnemies;
  
	//----------- Singleton Method -------------------
	#region SINGLETON METHOD
	private static string UI_MANAGER = "Prefabs/Manager/IngameEnemyDiscoverManager";
	private static string UI_MANAGER_NAME = "IngameEnemyDiscoverManager";

	/// <summary>
	/// Pixel offset from the camera's upper-left corner, applied in ResetPosition.
	/// </summary>
	private static Vector2 UI_CAMERA_OFFSET = new Vector2(20, -100f);
    private static float DISCOVER_ITEM_TWEEN_DURATION = 0.3f;

	private static IngameEnemyDiscoverManager instance;
	public static IngameEnemyDiscoverManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = ((GameObject)GameObject.Instantiate(Resources.Load(UI_MANAGER))).GetComponent<IngameEnemyDiscoverManager>();
                instance.name = UI_MANAGER_NAME;
				instance.Init();
				DontDestroyOnLoad(instance);
			}
			return instance;
		}
	}
	#endregion

	private void ResetPosition()
	{
		// The anchor is looked up once and then reused on later calls.
		if (cameraAnchor == null) {
			cameraAnchor = gameObject.GetComponent<tk2dCameraAnchor>();
		}

		Camera uiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
		
		if (uiCamera != null)
		{
			cameraAnchor.AnchorCamera = uiCamera;
			cameraAnchor.AnchorPoint = tk2dBaseSprite.Anchor.UpperLeft;
			cameraAnchor.AnchorOffsetPixels = UI_CAMERA_OFFSET;
		}
	}

	public void Init()
	{
		ResetPosition();
		
		ResetDiscoverItem();
	}

	public void ResetDiscoveredEnemyList()
	{
		if (newDiscoveredEnemies == null)
		{
			newDiscoveredEnemies = new List<Google2u.VillainLibrary.rowIds>();
		}
		else
		{
			newDiscoveredEnemies.Clear();
		}
	}

	/// <summary>
	/// Snaps the button straight to the hidden spot with no tween and empties the list.
	/// </summary>
	public void ResetDiscoverItem()
	{
		ResetDiscoveredEnemyList();

		discoverItemButton.transform.position = fromLocation.position;
	}

	/// <summary>
	/// Marks every listed villain as no longer new in save data, so later levels will not add it
	/// again.
	/// </summary>
	public void UpdateEnemiesWasDiscovered()
	{
		foreach (Google2u.VillainLibrary.rowIds id in newDiscoveredEnemies)
		{
            GameSaveSystem.Instance.VillainsInfo.SetIsNewVillain(id, false);
		}
	}

    public bool CheckIsEnemyNewDiscover(Google2u.VillainLibrary.rowIds villainId)
    {
        return GameSaveSystem.Instance.VillainsInfo.GetIsNewVillainById(villainId);
    }

	/// <summary>
	/// Returns true only when the id was added; an id that is not flagged new, or is already
	/// listed, returns false and leaves the list unchanged.
	/// </summary>
	public bool InsertNewDiscoverEnemy(Google2u.VillainLibrary.rowIds villainId)
	{
        if (CheckIsEnemyNewDiscover(villainId) && !newDiscoveredEnemies.Contains(villainId))
        {
            newDiscoveredEnemies.Add(villainId);
            return true;
        }

        return false;
	}

    public bool HasNewDiscoverEnemies()
    {
        return (newDiscoveredEnemies.Count > 0);
    }

    public int NumberOfNewDiscoverEnemies()
    {
        return newDiscoveredEnemies.Count;
    }

	public void SetVisible(bool isVisible)
	{
		discoverItemButton.SetActive(isVisible);
	}

	/// <summary>
	/// With an empty list the button is neither activated nor moved, and the method returns false.
	/// </summary>
	public bool ShowDiscoverItemButton()
	{
		if (newDiscoveredEnemies.Count > 0)
		{
			SetVisible(true);
			discoverItemButton.transform.DOMove(toLocation.position, DISCOVER_ITEM_TWEEN_DURATION).SetEase(Ease.OutQuint);

            return true;
		}

        return false;
	}

	public void HideDiscoverItemButton()
	{
		// The button stays active while it slides out and is hidden only when the tween finishes.
		discoverItemButton.transform.DOMove(fromLocation.position, DISCOVER_ITEM_TWEEN_DURATION).SetEase(Ease.OutQuint).OnComplete(OnHideDiscoverItemButton);
	}

	public void OnDiscoverItemClicked(tk2dUIItem uiItem)
	{
		if (onClickDiscoverItemDelegate != null)
		{
			// Trigger enemy discover panel with param
			onClickDiscoverItemDelegate(newDiscoveredEnemies.ToArray());	
		}

		// Hide item
		HideDiscoverItemButton();
	}

	public void OnHideDiscoverItemButton()
	{
		SetVisible(false);
	}
}
