/*
 * Shows one difficulty row on a level card: a title, plus three star sprites that are switched
 * between lit and unlit names according to the achievement value.
 */
using UnityEngine;

public class LevelCardDifficulty : MonoBehaviour {
	public tk2dBaseSprite m_star1;
	public tk2dBaseSprite m_star2;
	public tk2dBaseSprite m_star3;
	/// <summary>
	/// These names are looked up in each star sprite's current collection; they are protected, so
	/// subclasses may swap in other names.
	/// </summary>
	protected string m_starOnSpriteName = "star01";
    protected string m_starOffSpriteName = "star02";
	public tk2dTextMesh m_title;
	public void Init()
	{
	}
	
	public void SetCardTitle(string title)
	{
		// Goes through Utils, which also sets the mesh's character limit to the title's length.
		Utils.Settk2dTextMesh(m_title, title);
	}
	
    public void SetMapLevelStarAcheivement(MapLevelStarAchievement starLevel)
	{
        // STAR_1 lights one star, STAR_2 two, STAR_3 all three; NONE lights none.
        if (starLevel == MapLevelStarAchievement.STAR_1){
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOffSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);
        }
        else if (starLevel == MapLevelStarAchievement.STAR_2)
        {
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOnSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);
        }
        else if (starLevel == MapLevelStarAchievement.STAR_3)
        {
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOnSpriteName);
            m_star3.SetSprite(m_starOnSpriteName);
        }
        else
        {
            // Any value other than the three star levels also lands here and turns every star off.
            m_star1.SetSprite(m_starOffSpriteName);
            m_star2.SetSprite(m_starOffSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);   
        }
	}
	
}
