/*
 * Builds one villain card per villain enum name from a template and lays the cards out in two
 * rows. Reset refreshes their lock state from the saved villain dictionary. Init creates the cards
 * before measuring the content length, and it must run before Reset.
 */
using UnityEngine;
using Google2u;
using System.Collections.Generic;

public class PopupVillainInfoScrollableArea : MonoBehaviour {

	public PopupVillainInfoItem m_heroItem;
	public tk2dUIScrollableArea m_scrollableArea;
	
	protected List<PopupVillainInfoItem> m_heroItemList;

	
	public void Init() {
		m_heroItemList = new List<PopupVillainInfoItem>();
		InitVillainLibraryRow();
		// Trims 25 units from the measured content length.
		m_scrollableArea.ContentLength = m_scrollableArea.MeasureContentLength() - 25f;
	}
	
	private void InitVillainLibraryRow() {
		string[] rownames = System.Enum.GetNames(typeof(VillainLibrary.rowIds));
		
		float x = 0f;
		for(int i = 0; i < rownames.Length; i++) {
			// Instantiating the component clones its whole GameObject and returns the copy's
			// component.
			PopupVillainInfoItem item = GameObject.Instantiate(m_heroItem);
			item.gameObject.transform.parent = this.transform;
			item.gameObject.transform.localPosition = Vector3.zero;
			item.Init();
			
			Dictionary<string, bool> dictionaryData = GameSaveSystem.Instance.VillainsInfo.GetVillainsDictionaryData();
			// Looks up the lock state by enum name; a name missing from the saved dictionary
			// throws KeyNotFoundException.
			bool isLocked = dictionaryData[rownames[i]];

			item.SetProperty((VillainLibrary.rowIds)System.Enum.Parse(typeof(VillainLibrary.rowIds), rownames[i]), isLocked);
			
			float spriteSize = Utils.Gettk2dSpriteSize(item.m_heroSprite.gameObject).y;
			// Scales sprites taller than 3 units down to 3, so a 6-unit sprite gets 0.5; smaller
			// sprites stay at 1.
			item.m_heroSprite.scale = Vector3.one * Mathf.Min(3/spriteSize, 1);

			float stride = 12;
			// Even indices go in the top row at y 6.5 and odd ones below at -6.5, and x steps by
			// 12 after each pair. Items 0 and 1 share x 0, and items 2 and 3 share x 12.
			if(i % 2 == 0) {
				item.gameObject.transform.SetLocalXY(x,6.5f);
			} else {
				item.gameObject.transform.SetLocalXY(x,-6.5f);
				x += stride;
			}
			
			m_heroItemList.Add(item);
		}
	}
	
	public void Reset() {
		// Returns to the start without raising OnScroll.
		m_scrollableArea.SetScrollPercentWithoutEvent(0);
		
		string[] rownames = System.Enum.GetNames(typeof(VillainLibrary.rowIds));
		
		for(int i = 0; i < rownames.Length; i++) {
			for(int j = 0; j < m_heroItemList.Count; j++) {
				Dictionary<string, bool> dictionaryData = GameSaveSystem.Instance.VillainsInfo.GetVillainsDictionaryData();
				bool isLocked = dictionaryData[rownames[i]];
				m_heroItemList[i].SetProperty((VillainLibrary.rowIds)System.Enum.Parse(typeof(VillainLibrary.rowIds), rownames[i]), isLocked);
			}
		}
	}
	
	public tk2dUIScrollableArea GetScrollableArea {
		get { return m_scrollableArea; }
	}
}
