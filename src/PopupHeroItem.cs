/*
 * Shows one hero in a list as an avatar, a lock overlay and a premium label, and reports clicks by
 * passing itself to a delegate. Init hooks the button. SetProperty fills every part, and SetIsLock
 * later changes only the lock overlay and artwork using the stored hero type. The lock flag
 * selects between a fixed table of locked avatars and the icon name GameUtils returns for unlocked
 * heroes.
 */
using UnityEngine;
using DG.Tweening;

public class PopupHeroItem : MonoBehaviour
{
	public tk2dBaseSprite m_heroSprite;
	public tk2dBaseSprite m_heroLockerSprite;
	public tk2dTextMesh m_premiumHeroText;
	public tk2dUIItem m_heroButton;

	protected bool m_isLock;

	private Google2u.SuperheroLibraryRow m_heroRowData;

	/// <summary>
	/// Invoked only when non-null; subscribers receive this item and can read GetHeroType and
	/// GetIsLocked from it.
	/// </summary>
	public System.Action<PopupHeroItem> OnClickedHeroButtonDelegate;

	public void Init()
	{
		// Subscribes with +=, so each extra Init call adds another invocation per click.
		m_heroButton.OnClick += OnClickedHeroButtonListener;
	}
		
	protected void OnClickedHeroButtonListener()
	{
		if(OnClickedHeroButtonDelegate != null)
		{
			OnClickedHeroButtonDelegate (this);
		}
	}

	/// <summary>
	/// Kept so SetIsLock can redraw the avatar without being passed the type again.
	/// </summary>
	private Google2u.SuperheroLibrary.rowIds m_type;

	/// <summary>
	/// m_isLock must be set before SetHeroSpriteByType, because that method reads it to pick the
	/// locked or unlocked artwork.
	/// </summary>
	public void SetProperty(Google2u.SuperheroLibrary.rowIds type, bool isLock, bool isPremium)
	{
		m_type = type;
		m_isLock = isLock;
		SetHeroSpriteByType (type);
		SetLockerActive (isLock);
		SetIsPremiumHero (isPremium);
	}

	/// <summary>
	/// Only the flag needs to be set first; the locker and the sprite redraw each depend on it
	/// alone.
	/// </summary>
	public void SetIsLock(bool isLock)
	{
		m_isLock = isLock;
		SetLockerActive (isLock);
		SetHeroSpriteByType (m_type);
	}

	public void SetRowData(Google2u.SuperheroLibraryRow row)
	{
		m_heroRowData = row;
	}

	public Google2u.SuperheroLibraryRow GetRowData
	{
		get{return m_heroRowData;}
	}

	protected void SetLockerActive(bool v)
	{
		m_heroLockerSprite.gameObject.SetActive (v);
	}

	protected void SetIsPremiumHero(bool isPremium)
	{
		m_premiumHeroText.gameObject.SetActive (isPremium);
	}

	public Google2u.SuperheroLibrary.rowIds GetHeroType{get{return m_type;}}
	public bool GetIsLocked{get{return m_isLock;}}

	protected void SetHeroSpriteByType(Google2u.SuperheroLibrary.rowIds type)
	{
		// Locked heroes use fixed "B" avatar names, and any type not listed falls back to the same
		// name as HOT_FIRE.
		if(m_isLock)
		{
			switch(type)
			{
			case Google2u.SuperheroLibrary.rowIds.CRAZY_DINO:
				m_heroSprite.SetSprite ("avatar_hero08B");
				break;
			case Google2u.SuperheroLibrary.rowIds.CRIMSON_RAY:
				m_heroSprite.SetSprite ("avatar_hero09B");
				break;
			case Google2u.SuperheroLibrary.rowIds.DARK_WITCH:
				m_heroSprite.SetSprite ("avatar_hero12B");
				break;
			case Google2u.SuperheroLibrary.rowIds.DRAGON_EYE:
				m_heroSprite.SetSprite ("avatar_hero07B");
				break;
			case Google2u.SuperheroLibrary.rowIds.FROZEN_ICE:
				m_heroSprite.SetSprite ("avatar_hero03B");
				break;
			case Google2u.SuperheroLibrary.rowIds.HOT_FIRE:
				m_heroSprite.SetSprite ("avatar_hero01B");
				break;
			case Google2u.SuperheroLibrary.rowIds.IRON_TITAN:
				m_heroSprite.SetSprite ("avatar_hero02B");
				break;
			case Google2u.SuperheroLibrary.rowIds.POISON_LADY:
				m_heroSprite.SetSprite ("avatar_hero04B");
				break;
			case Google2u.SuperheroLibrary.rowIds.ROCKET_MACHINE:
				m_heroSprite.SetSprite ("avatar_hero10B");
				break;
			case Google2u.SuperheroLibrary.rowIds.RUBBER_MAN:
				m_heroSprite.SetSprite ("avatar_hero11B");
				break;
			case Google2u.SuperheroLibrary.rowIds.SHADOW_BLADE:
				m_heroSprite.SetSprite ("avatar_hero06B");
				break;
			case Google2u.SuperheroLibrary.rowIds.SONIC_WAVE:
				m_heroSprite.SetSprite ("avatar_hero05B");
				break;
			default:
				m_heroSprite.SetSprite ("avatar_hero01B");
				break;
			}
		}
		else
		{
			// Unlocked heroes get their icon name from GameUtils rather than from the table above.
			string spriteName = GameUtils.GetHeroSpriteIconNameByType (type);
			m_heroSprite.SetSprite (spriteName);
		}
	}
}
