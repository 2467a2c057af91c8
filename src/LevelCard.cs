/*
 * Drives a level-selection card. Init fetches localized titles for its three difficulty rows and
 * hooks the click event. SetMapIconByLevel stores the level and shows its icon, and
 * UpdateStarAchievement fills each row's stars from GameUtils for that stored level. SetIsLocked
 * swaps the locked and unlocked visuals, and clicks pass the stored level and lock flag to
 * OnClickDelegate. Init must run before SetIsLocked, because it caches the button's sprite
 * wrapper. SetMapIconByLevel must run before UpdateStarAchievement or any click.
 */
using UnityEngine;

public class LevelCard : MonoBehaviour {
	public LevelCardDifficulty m_labelDiffEasy;
	public LevelCardDifficulty m_labelDiffNormal;
	public LevelCardDifficulty m_labelDiffHard;
	
	public tk2dBaseSprite m_mapIcon;
	public tk2dUIItem m_uiItem;
	private tk2dUISpriteAdv m_uiItemAdv;

    public GameObject m_unlockedObj;
    public GameObject m_lockedObj;
	
	public tk2dBaseSprite m_mainBg;

    public System.Action<GameMapLevel, bool> OnClickDelegate;

    private GameMapLevel m_level;

    MapLevelDifficulty m_difficulty;

    bool m_isLocked;
	
	public tk2dTextMesh m_title;
	// Use this for initialization
	public void Init () {
        // A card counts as locked until SetIsLocked says otherwise.
        m_isLocked = true;
		m_uiItemAdv = m_uiItem.GetComponent<tk2dUISpriteAdv>();
        m_labelDiffEasy.SetCardTitle(StringTable.GetString(11));
        m_labelDiffNormal.SetCardTitle(StringTable.GetString(12));
        m_labelDiffHard.SetCardTitle(StringTable.GetString(13));
        m_uiItem.OnClick += OnClickListener;
	}

    public void SetIsLocked(bool v)
    {
        m_isLocked = v;

        m_lockedObj.SetActive(v);
        m_unlockedObj.SetActive(!v);

        if (m_isLocked)
        {
            m_mainBg.SetSprite("panel_level02");
            m_uiItemAdv.SetSprite("button_common_grey");
        }
        else
        {
            m_mainBg.SetSprite("panel_level01");
            m_uiItemAdv.SetSprite("button_common");

        }
    }

    public void UpdateStarAchievement()
    {
        MapLevelStarAchievement starLevel = MapLevelStarAchievement.NONE;

        // Each difficulty is looked up separately, so a row shows only that difficulty's result.
        starLevel = GameUtils.GetLevelStarByLevelNumber(m_level, MapLevelDifficulty.EASY);
        m_labelDiffEasy.SetMapLevelStarAcheivement(starLevel);

		starLevel =GameUtils.GetLevelStarByLevelNumber(m_level, MapLevelDifficulty.NORMAL);
		m_labelDiffNormal.SetMapLevelStarAcheivement(starLevel);

		starLevel = GameUtils.GetLevelStarByLevelNumber(m_level, MapLevelDifficulty.HARD);
		m_labelDiffHard.SetMapLevelStarAcheivement(starLevel);
    }
	
	public void SetMapIconByLevel(GameMapLevel level)
	{
        // UpdateStarAchievement and OnClickListener read this stored level.
        m_level = level;
		string icon = GameUtils.GetLevelMapIconByLevel(level);
		m_mapIcon.SetSprite(icon);
	}
	
    void OnClickListener()
    {
        if (OnClickDelegate != null)
        {
            // Locked cards still forward clicks, with the lock flag set, so the receiver decides
            // what a locked click does.
            OnClickDelegate(m_level, m_isLocked);
        }
    }
	
	
	public void SetTitle(string title)
	{
		Utils.Settk2dTextMesh(m_title, title);
	}
}
