/*
 * Shows one hero's stats at its current level and lets the player buy the next level.
 * UpdateOtherInformationByType is the core. It stores the hero and level, reads the hero, stat and
 * normal-attack rows from DataManager, fills the texts, clamps at the max level and caches the
 * coin and gem costs. The buy listener charges those cached costs, saves the new level and calls
 * UpdateOtherInformationByType again. Virtual members let the skill subclass replace the cost rule
 * and the data shown.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;
using Popup;
using DG.Tweening;
using UnityEngine.Analytics;

public class PopupHeroUpgradePanel : MonoBehaviour
{
	public tk2dSprite m_heroSprite;
	public tk2dSpriteAnimator m_heroSpriteAnim;

	public tk2dUISpriteAdv m_statAtk;
	public tk2dUISpriteAdv m_statAtkRange;
	public tk2dUISpriteAdv m_statHealth;
	public tk2dUISpriteAdv m_statHeroType;
	public tk2dUISpriteAdv m_statSpeed;
	public tk2dUISpriteAdv m_desc;
	public tk2dUISpriteAdv m_coin;
	public tk2dUISpriteAdv m_gem;

	public tk2dUIItemAdv m_buyButton;

	public tk2dTextMesh m_header1;
	public tk2dTextMesh m_header2;

	public GameObject m_maxObj;
	public GameObject m_unmaxObj;

	/// <summary>
	/// Shared with subclasses. m_coinValue and m_gemValue change only through SetCoinText and
	/// SetGemText, so the amount charged equals the amount displayed.
	/// </summary>
	protected Google2u.SuperheroLibrary.rowIds m_type;
	protected int m_level;
	protected int m_upgradeToLevel;
	protected int m_coinValue;
	protected int m_gemValue;

	public virtual void Init()
	{
		// The delegate binds to a virtual method, so an override such as the skill panel's runs on
		// click.
		m_buyButton.OnClickDelegate += OnClickBuyButtonListener;
	}

	protected virtual void OnClickBuyButtonListener()
	{
		if(BankUIManager.Instance.IsCoinGemEnoughPayWith(-m_coinValue, -m_gemValue, true))
		{
			BankUIManager.Instance.AddCoin (-m_coinValue);
			BankUIManager.Instance.AddGem (-m_gemValue);

			// Set to level + 1 by the last update; at level 3 this saves 4, and the redraw makes
			// the next buy target 5.
			int nextLevel = m_upgradeToLevel;
			GameSaveSystem.Instance.HeroesInfo.SetHeroLevel (m_type, nextLevel);

			UpdateOtherInformationByType (m_type, nextLevel);

			// Analytics event sending
			string analyticsEventName = "upgradeHero";
			Dictionary<string, object> analyticsEventData = new Dictionary<string, object>();
			analyticsEventData.Add("heroID", m_type.ToString());
			analyticsEventData.Add("heroLevel", nextLevel);
			Analytics.CustomEvent(analyticsEventName, analyticsEventData);
		}
	}
	
	/// <summary>
	/// Picks the animation library prefab for the hero type and plays the named clip from it.
	/// </summary>
	public void SetHeroSpriteByType(Google2u.SuperheroLibrary.rowIds type, string clipName)
	{
		tk2dSpriteAnimation animLib = GlobalPrefabManager.Instance.GetGlobalPrefabByType (
			GetPrefabTypeByHeroType(type)).GetComponent<tk2dSpriteAnimation> ();

		m_heroSpriteAnim.Library = animLib;
		m_heroSpriteAnim.Play (clipName);

	}

	public void SetHeroSpriteByType(tk2dSpriteCollectionData spriteData, string spriteName)
	{
		m_heroSprite.SetSprite (spriteData, spriteName);
	}

	/// <summary>
	/// Any type not listed maps to the CRAZY_DINO animation.
	/// </summary>
	protected GlobalPrefabManager.PrefabType GetPrefabTypeByHeroType(Google2u.SuperheroLibrary.rowIds type)
	{
		GlobalPrefabManager.PrefabType prefabType;
		switch(type)
		{
		case Google2u.SuperheroLibrary.rowIds.CRAZY_DINO:
			prefabType = GlobalPrefabManager.PrefabType.CRAZY_DINO_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.CRIMSON_RAY:
			prefabType = GlobalPrefabManager.PrefabType.CRIMSON_RAY_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.DARK_WITCH:
			prefabType = GlobalPrefabManager.PrefabType.DARK_WITCH_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.DRAGON_EYE:
			prefabType = GlobalPrefabManager.PrefabType.DRAGON_EYE_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.FROZEN_ICE:
			prefabType = GlobalPrefabManager.PrefabType.FROZEN_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.HOT_FIRE:
			prefabType = GlobalPrefabManager.PrefabType.HOT_FIRE_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.IRON_TITAN:
			prefabType = GlobalPrefabManager.PrefabType.IRON_TITAN_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.POISON_LADY:
			prefabType = GlobalPrefabManager.PrefabType.POISON_LADY_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.ROCKET_MACHINE:
			prefabType = GlobalPrefabManager.PrefabType.ROCKET_MACHINE_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.RUBBER_MAN:
			prefabType = GlobalPrefabManager.PrefabType.RUBBER_GUY_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.SHADOW_BLADE:
			prefabType = GlobalPrefabManager.PrefabType.SHADOW_BLADE_SPRITE_ANIM;
			break;
		case Google2u.SuperheroLibrary.rowIds.SONIC_WAVE:
			prefabType = GlobalPrefabManager.PrefabType.SONIC_WAVE_SPRITE_ANIM;
			break;
		default:
			prefabType = GlobalPrefabManager.PrefabType.CRAZY_DINO_SPRITE_ANIM;
			break;
		}

		return prefabType;
	}

	public void SetCoinGemText(int coin, int gem)
	{
		SetGemText (gem);
		SetCoinText (coin);
	}

	public virtual void UpdateOtherInformationByType(Google2u.SuperheroLibrary.rowIds type, int level)
	{
		m_type = type;
		m_level = level;
		// Set even at the max level, where the buy button is disabled instead.
		m_upgradeToLevel = level + 1;
		int appliedLevel = m_level;

		SuperheroLibraryRow superHeroRow = DataManager.GetSuperheroDataByID (type);
		if(superHeroRow != null)
		{
			SetSpecialSkillText(superHeroRow._SpecialAbilityDescription);
			SetHeader1Text(superHeroRow._Name);
			SetHeroType (superHeroRow._HeroType);

			//check if is max level
			int maxLevel = superHeroRow._MaxStatLevel;
			// With max 10 and level 10, the button is disabled, the max object shows and stats use
			// level 10. If superHeroRow is null, the button and max state are left as they were
			// and appliedLevel stays at level.
			if(m_level >= maxLevel)
			{
				SetBuyButtonEnabled (false);
				appliedLevel = maxLevel;
				SetMaxLevel (true);
			}
			else
			{
				SetBuyButtonEnabled (true);
				SetMaxLevel (false);
			}
		}

		//stats
		StatLibraryRow statRow = DataManager.GetCurrentSuperheroStat (type, appliedLevel);
		ActiveSkillLibraryRow skillRow = DataManager.GetCurrentSuperheroNormalAttack (type, appliedLevel);
		// Attack needs both rows; if either is missing, the attack and range texts keep their
		// previous values.
		if(skillRow != null && statRow != null)
		{
			Vector2 damageRange = GetFinalActorDamage (statRow._Damage, skillRow._DamageRate);
			SetAttackText (damageRange.x, damageRange.y);
			SetAtkRange (skillRow._AOEType);
		}

		// Without a stat row, speed, health and both costs keep whatever was set last, including
		// the cached values the buy listener charges.
		if(statRow != null)
		{
			SetMovementSpeed (statRow._MovementSpeed);
			SetHealth (statRow._Health);
			SetCoinText (statRow._UpgradeCoinCost);
			SetGemText (statRow._UpgradeGemCost);
		}

		// String 37 is used as a format string with appliedLevel as its {0}.
		SetHeader2Text (string.Format (StringTable.GetString(37), appliedLevel));
	}

	public void SetBuyButtonEnabled(bool v)
	{
		// Disabling the collider stops clicks from reaching the button; the grey sprite marks it
		// as disabled.
		m_buyButton.m_uiItem.GetComponent<Collider> ().enabled = v;

		if(v)
		{
			m_buyButton.m_baseSprite.SetSprite ("button_common");
		}
		else
		{
			m_buyButton.m_baseSprite.SetSprite ("button_common_grey");
		}
	}

	public void SetGemText(int gem)
	{
		m_gemValue = gem;
		m_gem.SetText (gem.ToString());
	}

	public void SetCoinText(int coin)
	{
		m_coinValue = coin;
		m_coin.SetText (coin.ToString());
	}

	public void SetAttackText(float atk1, float atk2)
	{	
		// Shows the two ends of the damage range, for example "8-12".
		m_statAtk.SetText (string.Format("{0}-{1}", atk1, atk2));
	}

	public virtual void SetDescText(string text)
	{
		m_desc.SetText (text);
	}

	private void SetHealth(int health)
	{
		m_statHealth.SetText (health.ToString());
	}

	private void SetMovementSpeed(float speed)
	{
		m_statSpeed.SetText (speed.ToString());
	}

	private void SetAtkRange(string text)
	{
		m_statAtkRange.SetText (text);
	}

	private void SetHeroType(string text)
	{
		m_statHeroType.SetText (text);
	}

	private void SetSpecialSkillText(string text)
	{
		// An empty ability description hides m_desc, the same text object the skill subclass
		// writes through SetDescText.
		if(text.Equals (string.Empty))
		{
			m_desc.gameObject.SetActive (false);
		}
		else
		{
			m_desc.gameObject.SetActive (true);
			m_desc.SetText (text);
		}
	}

	public void SetHeader1Text(string text)
	{
		Utils.Settk2dTextMesh (m_header1, text);
	}

	public void SetHeader2Text(string text)
	{
		Utils.Settk2dTextMesh (m_header2, text);
	}

	/// <summary>
	/// Exactly one of the two objects is active at a time.
	/// </summary>
	protected void SetMaxLevel(bool v)
	{
		m_maxObj.SetActive (v);
		m_unmaxObj.SetActive (!v);
	}

	/// <summary>
	/// Scales base damage by both ends of the rate range; base 10 with rates (0.8, 1.2) gives (8,
	/// 12).
	/// </summary>
	private Vector2 GetFinalActorDamage(float baseDamage, Vector2 damageRateRange)
	{
		return new Vector2 (baseDamage * damageRateRange.x, baseDamage * damageRateRange.y);
	}
}
