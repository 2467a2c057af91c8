/*
 * Popup that shows a villain's thumbnail, name and description from the villain table, with a
 * callback that runs once when the popup terminates.
 */
using UnityEngine;

using Google2u;

public class PopupVillainIntroduction : Popup.PopupMain {
	
	public System.Action onPopupCloseCallback;
	public tk2dBaseSprite thumbnailSprite;
	public tk2dTextMesh nameTextMesh;
	public tk2dTextMesh descriptionTextMesh;
	
	public void SetVillainType(VillainLibrary.rowIds type) {
		string thumbnailName = ResourcesConfig.GetVillainSpriteNameByType(type);
		thumbnailSprite.SetSprite(thumbnailName);
		
		VillainLibraryRow library_row = DataManager.GetVillainDataByID(type);
		
		nameTextMesh.text = library_row._Name;
		
		descriptionTextMesh.text = library_row._Description;
	}
	
	public override void TerminatePop () {
		base.TerminatePop();
		
		if(onPopupCloseCallback != null) {
			// The callback is cleared after it runs, so a later termination does not repeat it and
			// a new callback must be assigned each time.
			onPopupCloseCallback();
			onPopupCloseCallback = null;
		}
	}
}
