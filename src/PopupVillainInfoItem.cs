/*
 * Shows one villain card in one of two states. Revealed, it shows name, description, health,
 * attack range and speed from the data tables. Locked, it shows question marks and a black-tinted
 * sprite under a locker overlay. SetProperty sets type and lock state together, while SetIsLock
 * changes only the lock state and defers to SetProperty when unlocking.
 */
using UnityEngine;
using Google2u;

public class PopupVillainInfoItem : MonoBehaviour {

	public tk2dBaseSprite m_heroSprite;
	public tk2dBaseSprite m_heroLockerSprite;
	
	public tk2dTextMesh m_title;
	
	public tk2dUISpriteAdv m_hp;
	public tk2dUISpriteAdv m_att;
	public tk2dUISpriteAdv m_spd;


	public tk2dUISpriteAdv m_desc;
	
	
	protected bool m_isLock;
	protected VillainLibrary.rowIds m_type;
	
	public void Init() {
	}
	
	public void SetProperty(VillainLibrary.rowIds type, bool isLock) {
		m_type = type;
		m_isLock = isLock;
		
		SetHeroSpriteByType(type);
		SetLockerActive(isLock);
		
		if(m_isLock) {
			SetLockedStatus();
		} else {
			VillainLibraryRow library_row = DataManager.GetVillainDataByID(type);
			SetDescription(library_row._Description);
			
			// Stats are looked up by the enum name with "_STAT_1" appended, so a value named
			// Goblin reads the row "Goblin_STAT_1".
			StatLibraryRow stat_library_row = DataManager.GetStatByID(string.Format("{0}_STAT_1", type.ToString()));
			SetState(stat_library_row._Health.ToString(), stat_library_row._AttackRange.ToString(), stat_library_row._MovementSpeed.ToString());
			
			SetTitle(library_row._Name);
			// White clears the black tint set by SetLockedStatus.
			m_heroSprite.color = Color.white;
		}
	}
	
	public void SetDescription(string text) {
		m_desc.SetText(text);
	}
	
	public void SetTitle(string title) {
		Utils.Settk2dTextMesh(m_title, title);
	}
	
	protected void SetLockedStatus() {
		// Each stat shows a single "?", while the title and description show three.
		string questionMarkStr = "?";
		
		SetDescription("???");
		SetState(questionMarkStr, questionMarkStr, questionMarkStr);
		
		SetTitle("???");
		// The silhouette is tinted black; SetProperty or SetIsLock with false turns it white again.
		m_heroSprite.color = Color.black;
	}
	
	public void SetState(string hp, string att, string speed) {
		m_hp.SetText(hp);
		m_att.SetText(att);
		m_spd.SetText(speed);
	}
	
	public void SetIsLock(bool isLock) {
		m_isLock = isLock;
		SetHeroSpriteByType(m_type);
		SetLockerActive(isLock);
		
		if(m_isLock) {
			SetLockedStatus();
		} else {
			// Unlocking fills in the title, description and stats and turns the sprite white.
			SetProperty(m_type, false);
		}
	}
	
	/// <summary>
	/// The locker overlay is visible only while the card is locked.
	/// </summary>
	protected void SetLockerActive(bool v) {
		m_heroLockerSprite.gameObject.SetActive(v);
	}
	
	public VillainLibrary.rowIds GetHeroType {
		get { return m_type; }
	}
	
	public bool GetIsLocked {
		get { return m_isLock; }
	}
	
	protected void SetHeroSpriteByType(VillainLibrary.rowIds type) {
		string sprite_name = ResourcesConfig.GetVillainSpriteNameByType(type);
		
		m_heroSprite.SetSprite(sprite_name);
	}
}
