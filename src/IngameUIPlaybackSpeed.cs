/*
 * Toggle button that shows the shadow while it is active and reports every state change to one
 * callback.
 */
using UnityEngine;
using System;

public class IngameUIPlaybackSpeed : MonoBehaviour
{
	public GameObject spShadow;

	Action<bool> OnClickedDelegate;
	tk2dUIItem uiItem;

	bool isActive;

	public bool IsActive
	{
		get { return isActive; }
		// Runs the callback on every assignment, even when the value does not change.
		set { 
			isActive = value;
			UpdateState();

			if(OnClickedDelegate != null)
			{
				OnClickedDelegate(isActive);
			}
		}
	}

	void Start()
	{
		uiItem = GetComponent<tk2dUIItem>();
		uiItem.OnClick += OnClickListener;

		// This reset reaches the callback only if a callback was registered before Start ran.
		IsActive = false;
	}

	public void SetOnClickDelegate(Action<bool> callback)
	{
		OnClickedDelegate = callback;
	}

	public void Toggle()
	{
		IsActive = !IsActive;
	}


	void UpdateState()
	{
		spShadow.SetActive(isActive);
	}

	void OnClickListener()
	{
		Toggle();
	}
}
