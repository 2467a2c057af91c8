/*
 * Passes clicks on a tk2dUIItem on the same object to OnBuildEvent, along with the villain id set
 * in the inspector. The listener is removed when the object is destroyed.
 */
using UnityEngine;
using Google2u;

public class VillainBuildButton : MonoBehaviour 
{
    public VillainLibrary.rowIds actorId;

	public VillainLibrary.rowIds ActorId
	{
		get
        {
            return actorId;
        }
	}

	public System.Action<VillainLibrary.rowIds> OnBuildEvent { get; set; }


	private tk2dUIItem uiItem;

	private void Start()
	{
		// No component is required here, so if the object has no tk2dUIItem, clicks are never
		// subscribed and OnBuildEvent never fires.
		uiItem = GetComponent<tk2dUIItem>();
		if (uiItem != null)
		{
			uiItem.OnClick += OnClick;
		}
	}

	private void OnDestroy()
	{
		if (uiItem != null)
		{
			uiItem.OnClick -= OnClick;
		}

		OnBuildEvent = null;
	}

	private void OnClick()
	{
		if (OnBuildEvent != null)
		{
			OnBuildEvent(ActorId);
		}
	}
}
