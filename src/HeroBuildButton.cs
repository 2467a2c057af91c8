/*
 * A tk2d button that shows one hero's cost and summon sprite and raises OnBuildEvent with its
 * ActorId when clicked. Awake caches the components, then Start subscribes to clicks and fills in
 * the text and sprite, so ActorId must be set before Start runs. Reload refreshes both and colours
 * the cost text.
 */
using UnityEngine;
using Google2u;

[RequireComponent(typeof(tk2dUIItem))]
public class HeroBuildButton : MonoBehaviour
{
    public SuperheroLibrary.rowIds ActorId { get; set; }

    public System.Action<SuperheroLibrary.rowIds> OnBuildEvent { get; set; }


	private tk2dUIItem uiItem;
	private tk2dSprite sprite;
    private tk2dTextMesh textMesh;

	private void Awake()
	{
		uiItem = GetComponent<tk2dUIItem>();
		sprite = GetComponentInChildren<tk2dSprite>();
        // The text mesh is searched for under the sprite, so the hierarchy needs a tk2dSprite
        // child with the tk2dTextMesh beneath it. Otherwise this line dereferences null.
        textMesh = sprite.GetComponentInChildren<tk2dTextMesh>();
	}

	private void Start()
	{
		if (uiItem != null)
		{
			uiItem.OnClick += OnClick;
		}

        SetupInfo();
        SetupSprite();
	}

	private void OnDestroy()
	{
		if (uiItem != null)
		{
			uiItem.OnClick -= OnClick;
		}

		// Clearing the delegate drops the references held to subscribers once the button is gone.
		OnBuildEvent = null;
	}

	private void OnClick()
	{
		if (OnBuildEvent != null)
		{
			OnBuildEvent(ActorId);
		}
	}

    public void Reload(bool showTextInRed)
    {
        SetupInfo();
        SetupSprite();

        // Red when showTextInRed is true and white otherwise. The colour is set again on every
        // reload, so it never stays stuck from an earlier call.
        if (showTextInRed)
            textMesh.color = Color.red;
        else
            textMesh.color = Color.white;
    }

    private void SetupInfo()
    {
        SuperheroLibraryRow data = DataManager.GetSuperheroDataByID(ActorId);
        textMesh.text = data._Cost.ToString();
    }

    private void SetupSprite()
    {
        if (sprite != null)
        {
            string spriteName = DataManager.GetSuperheroDataByID(ActorId).GetStringData("PrefabName");
            // Lower-cases the PrefabName column and adds a prefix. For example, "HotFire" becomes
            // "summon_hotfire".
            spriteName = "summon_" + spriteName.ToLower();
            if (!sprite.SetSprite(spriteName)) {
                DebugManager.Error("Cannot set build button sprite by name: {0}", spriteName);
            }
        }
    }
}
