/*
 * Builds a horizontal row of hero items, one per superhero library row ID, and moves a pulsing
 * highlight onto the selected one. Init must run first: it loads the row data through
 * InitSuperheroLibraryRow, creates items spaced along x and subscribes to their clicks, and Reset
 * and SetHighlightAt depend on the lists it fills. A click moves the highlight, passes the item to
 * OnHeroButtonClickedDelegate and sends a "viewHeroInfo" analytics event with the hero ID. Reset
 * scrolls back to the start, highlights the first hero and refreshes each item's lock state and
 * row data.
 */
using UnityEngine;
using System.Collections.Generic;
using Popup;
using Google2u;
using DG.Tweening;
using UnityEngine.Analytics;
public class PopupHeroUpgradeScrollableArea : MonoBehaviour {
	public PopupHeroItem m_heroItem;
	public tk2dUIScrollableArea m_scrollableArea;

	/// <summary>
	/// Index i here and index i in m_superheroLibraryRows describe the same hero, and Reset relies
	/// on that pairing.
	/// </summary>
	protected List<PopupHeroItem> m_heroItemList;

	public tk2dBaseSprite m_highlightSprite;

	#region Callbacks
	public System.Action<PopupHeroItem> OnHeroButtonClickedDelegate;
	#endregion
	private List<SuperheroData> m_superheroLibraryRows;

	public void Init() {
		m_heroItemList = new List<PopupHeroItem>();
		// Loops forever (-1) in yoyo mode, growing the highlight to 1.1 times and back, 0.2 s each
		// way.
		DOTween.To(() => m_highlightSprite.scale, x => m_highlightSprite.scale = x, Vector3.one*1.1f, 0.2f).SetLoops(-1, LoopType.Yoyo);
		InitSuperheroLibraryRow();
		for (int i = 0; i < m_superheroLibraryRows.Count; i++) {
			var item = Object.Instantiate<PopupHeroItem>(m_heroItem);
			item.gameObject.transform.parent = this.transform;
			item.gameObject.transform.localPosition = Vector3.zero;
			// Item i is placed at x = i*6, so the fourth item (i = 3) sits at x = 18.
			item.gameObject.transform.SetLocalXY(i*6F, 0);
			item.Init();
			item.OnClickedHeroButtonDelegate += OnHeroButtonClickedListener;
			m_heroItemList.Add(item);
			// Premium rows pass true for both flags and other rows pass false for both.
			if (!m_superheroLibraryRows[i].GetIsPremium) {
				item.SetProperty(m_superheroLibraryRows[i].Type, false, false);
			} else {
				item.SetProperty(m_superheroLibraryRows[i].Type, true, true);
			}
			var isLock = GameUtils.GetHeroRecruitableStatusByType(m_superheroLibraryRows[i].Type);
			item.SetIsLock(isLock);
			item.SetRowData(m_superheroLibraryRows[i].rowData);
		}
		// The scroll length is the measured content length reduced by 26 units.
		m_scrollableArea.ContentLength = m_scrollableArea.MeasureContentLength() - 26;
	}

	void InitSuperheroLibraryRow() {
		m_superheroLibraryRows = new List<SuperheroData>();
		// The enum's declaration order sets both the item order and the IDs used for the data
		// lookup.
		var rowIDs = System.Enum.GetNames(typeof(SuperheroLibrary.rowIds));
		for (int i = 0; i < rowIDs.Length; i++) {
			var rowSuperhero = DataManager.GetSuperheroDataByID(rowIDs[i]);
			SuperheroData data = new SuperheroData();
			// Parses the name back into the enum, so Type matches the ID string the row was loaded
			// with.
			data.Type = (SuperheroLibrary.rowIds)System.Enum.Parse(typeof(SuperheroLibrary.rowIds), rowIDs[i]);
			data.rowData = rowSuperhero;
			m_superheroLibraryRows.Add(data);
		}
	}

	public void Reset() {
		m_scrollableArea.SetScrollPercentWithoutEvent(0);
		// Requires Init to have run, since it reads the first row and the item list that Init
		// builds.
		SetHighlightAt(m_superheroLibraryRows[0].Type);
		for (int i = 0; i < m_heroItemList.Count; i++) {
			var item = m_heroItemList[i];
			var isLock = GameUtils.GetHeroRecruitableStatusByType(m_superheroLibraryRows[i].Type);
			item.SetIsLock(isLock);
			item.SetRowData(m_superheroLibraryRows[i].rowData);
			Debug.Log(m_superheroLibraryRows[i].Type + " " + isLock);
		}
	}
	protected void OnHeroButtonClickedListener(PopupHeroItem item) {
		var type = item.GetHeroType;
		SetHighlightAt(type);
		string event_name = "viewHeroInfo";
		Dictionary<string, object> event_params = new Dictionary<string, object>();
		event_params.Add("heroID", type.ToString());
		Analytics.CustomEvent(event_name, event_params);
	}
	public tk2dUIScrollableArea GetScrollableArea {
		get { return m_scrollableArea; }
	}
	/// <summary>
	/// When several items share the type, the last match wins. The delegate fires here too, so
	/// programmatic calls such as the one in Reset notify listeners just as a click does.
	/// </summary>
	public void SetHighlightAt(SuperheroLibrary.rowIds type) {
		PopupHeroItem item = null;
		foreach (var btn_item in m_heroItemList) {
			if(btn_item.GetHeroType == type){
				item = btn_item;
			}
		}
		if(OnHeroButtonClickedDelegate != null){
			OnHeroButtonClickedDelegate(item);
		}
		m_highlightSprite.transform.localPosition = item.transform.localPosition;
		// Sets the highlight 0.1 lower in z than the item, so the two never share the same depth.
		m_highlightSprite.transform.SetLocalZ(item.transform.localPosition.z - 0.1F);
	}
	/// <summary>
	/// Pairs an enum ID with its library row; both getters read straight from rowData.
	/// </summary>
	internal class SuperheroData {
		public SuperheroLibrary.rowIds Type;
		public SuperheroLibraryRow rowData;
		public int GetUnlockLevel {
			get { return rowData._UnlockLevel; }
		}
		public bool GetIsPremium {
			get { return rowData._IsPremium; }
		}
	}
}
