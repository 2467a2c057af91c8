/*
 * Upgrades a hero's active skill instead of its stats, paying in coins only and saving the skill
 * level. It reuses the base panel's m_type, m_level, m_upgradeToLevel and m_coinValue.
 * UpdateOtherInformationByType must run before a purchase so the cost and target level are
 * current, and it runs again after each purchase to step them forward.
 */
using UnityEngine;
using Google2u;
using Popup;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class PopupHeroSkillUpgradePanel : PopupHeroUpgradePanel
{
	public tk2dTextMesh m_skillTitleText;

	public override void Init ()
	{
		base.Init ();
	}

	protected override void OnClickBuyButtonListener()
	{
		// The cost is passed negated, matching the negative amount given to AddCoin.
		if(BankUIManager.Instance.IsCoinEnoughPayWith(-m_coinValue, true))
		{
			BankUIManager.Instance.AddCoin (-m_coinValue);

			int nextLevel = m_upgradeToLevel;
			GameSaveSystem.Instance.HeroesInfo.SetHeroSkillLevel (m_type, nextLevel);

			// Redrawing at the new level sets m_upgradeToLevel and m_coinValue for the next click,
			// so repeated purchases advance one level each.
			UpdateOtherInformationByType (m_type, nextLevel);

			// Analytics for sending data
			string analyticsEventName = "upgradeHeroSkill";
			Dictionary<string, object> analyticsData = new Dictionary<string, object> ();
			analyticsData.Add ("heroID", m_type.ToString ());
			analyticsData.Add ("skillLevel", nextLevel);
			Analytics.CustomEvent (analyticsEventName, analyticsData);
		}
	}

	public override void UpdateOtherInformationByType(Google2u.SuperheroLibrary.rowIds type, int level)
	{
		m_type = type;
		m_level = level;
		m_upgradeToLevel = level + 1;
		int appliedLevel = m_level;

		SuperheroLibraryRow superHeroRow = DataManager.GetSuperheroDataByID (type);
		if(superHeroRow != null)
		{
			int	maxLevel = superHeroRow._MaxSkillLevel;
			// At or above the max, the button is disabled and the data shown is clamped; for
			// example, max 5 and level 7 show level 5.
			if(level >= maxLevel)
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

		// Title, description and the cost charged on the next buy all come from the skill row at
		// the applied level.
		ActiveSkillLibraryRow row = DataManager.GetCurrentSuperheroActiveSkillAttack (type, appliedLevel);
		if(row != null)
		{
			SetTitleDescText (row._Name, row._Description);
			SetCoinText (row._UpgradeCoinCost);
		}

		SetHeader2Text (string.Format (StringTable.GetString(37), appliedLevel));
	}

	public void SetTitleDescText(string title, string desc)
	{
		SetDescText (desc);
		Utils.Settk2dTextMesh (m_skillTitleText, title);
	}
}
