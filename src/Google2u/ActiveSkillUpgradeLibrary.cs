using System;
using System.Collections.Generic;

namespace Google2u
{
	[Serializable]
	public class ActiveSkillUpgradeLibraryRow : IGoogle2uRow
	{
		public string _SkillAttack;
		
		public ActiveSkillUpgradeLibraryRow(
				string __GOOGLEFU_ID,
				string __SkillAttack)
		{
			this._SkillAttack = __SkillAttack.Trim();
					
		}
		
		public int Length
		{
			get { return 1; }
		}
		
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			
			switch (index)
			{
			case 0:
				result = this._SkillAttack.ToString(); break;
			}
			
			return result;
		}
		
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			
			switch(colID)
			{
			case "SkillAttack":
				result = this._SkillAttack.ToString(); break;
			}
			
			return result;
		}
		
		public override string ToString()
		{
			string result = string.Empty;
			
			result += "{" + "SkillAttack" + " : " + this._SkillAttack.ToString() + "} ";
			
			return result;
		}
	}
	
	// Use this class to access all rows in the sheet.
	public sealed class ActiveSkillUpgradeLibrary : IGoogle2uDB
	{
		public string[] rowNames = { "IRON_TITAN_ACTIVE_SKILLS", "HOT_FIRE_ACTIVE_SKILLS", "FORZEN_ICE_ACTIVE_SKILLS", "SONIC_WAVE_ACTIVE_SKILLS", "SHADOW_BLADE_ACTIVE_SKILLS", "DRAGON_EYE_ACTIVE_SKILLS", "CRIMSON_RAY_ACTIVE_SKILLS", "RUBBER_MAN_ACTIVE_SKILLS", "DARK_WITCH_ACTIVE_SKILLS", "CRAZY_DINO_ACTIVE_SKILLS", "POISON_LADY_ACTIVE_SKILLS", "ROCKET_MACHINE_ACTIVE_SKILLS", "ALIEN_ACTIVE_SKILLS", "BEAST_ACTIVE_SKILLS", "WHITE_BEAST_ACTIVE_SKILLS", "FANG_ACTIVE_SKILLS", "BLACK_FANG_ACTIVE_SKILLS", "ELECTRIC_ACTIVE_SKILLS", "RADIATION_ACTIVE_SKILLS", "HYDRO_ACTIVE_SKILLS", "SAND_ACTIVE_SKILLS", "TROOPER_ACTIVE_SKILLS", "GUNNER_ACTIVE_SKILLS", "GIANT_ACTIVE_SKILLS", "FLAME_THROWER_ACTIVE_SKILLS", "ICE_THROWER_ACTIVE_SKILLS", "POISON_THROWER_ACTIVE_SKILLS", "HEALTH_GENERATOR_ACTIVE_SKILLS", "POWER_GENERATOR_ACTIVE_SKILLS", "SHIELD_GENERATOR_ACTIVE_SKILLS", "DESTROYER_ACTIVE_SKILLS", "DROID_ACTIVE_SKILLS", "TANK_ACTIVE_SKILLS", "BOSS_ALIEN_ACTIVE_SKILLS", "BOSS_GENERAL_ACTIVE_SKILLS", "BOSS_GOLEM_ACTIVE_SKILLS" };
		public List<ActiveSkillUpgradeLibraryRow> Rows = new List<ActiveSkillUpgradeLibraryRow>();
		
		private ActiveSkillUpgradeLibrary()
		{
			Rows.Add(new ActiveSkillUpgradeLibraryRow("IRON_TITAN_ACTIVE_SKILLS", "IRON_TITAN_SKILL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("HOT_FIRE_ACTIVE_SKILLS", "HOT_FIRE_SKILL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("FORZEN_ICE_ACTIVE_SKILLS", "FROZEN_SKILL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("SONIC_WAVE_ACTIVE_SKILLS", "SONIC_WAVE_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("SHADOW_BLADE_ACTIVE_SKILLS", "SHADOW_BLADE_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("DRAGON_EYE_ACTIVE_SKILLS", "DRAGON_EYE_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("CRIMSON_RAY_ACTIVE_SKILLS", "CRIMSON_RAY_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("RUBBER_MAN_ACTIVE_SKILLS", "RUBBER_MAN_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("DARK_WITCH_ACTIVE_SKILLS", "DARK_WITCH_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("CRAZY_DINO_ACTIVE_SKILLS", "CRAZY_DINO_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("POISON_LADY_ACTIVE_SKILLS", "POISON_LADY_SKILL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("ROCKET_MACHINE_ACTIVE_SKILLS", "ROCKET_MACHINE_SKLL_ATTACK"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("ALIEN_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("BEAST_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("WHITE_BEAST_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("FANG_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("BLACK_FANG_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("ELECTRIC_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("RADIATION_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("HYDRO_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("SAND_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("TROOPER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("GUNNER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("GIANT_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("FLAME_THROWER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("ICE_THROWER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("POISON_THROWER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("HEALTH_GENERATOR_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("POWER_GENERATOR_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("SHIELD_GENERATOR_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("DESTROYER_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("DROID_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("TANK_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("BOSS_ALIEN_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("BOSS_GENERAL_ACTIVE_SKILLS", "NONE"));
			Rows.Add(new ActiveSkillUpgradeLibraryRow("BOSS_GOLEM_ACTIVE_SKILLS", "NONE"));
		}
		public enum rowIds
		{
			IRON_TITAN_ACTIVE_SKILLS=0,			HOT_FIRE_ACTIVE_SKILLS=1,			FORZEN_ICE_ACTIVE_SKILLS=2,			SONIC_WAVE_ACTIVE_SKILLS=3,			SHADOW_BLADE_ACTIVE_SKILLS=4,			DRAGON_EYE_ACTIVE_SKILLS=5,			CRIMSON_RAY_ACTIVE_SKILLS=6,			RUBBER_MAN_ACTIVE_SKILLS=7,			DARK_WITCH_ACTIVE_SKILLS=8,			CRAZY_DINO_ACTIVE_SKILLS=9,			POISON_LADY_ACTIVE_SKILLS=10,			ROCKET_MACHINE_ACTIVE_SKILLS=11,			ALIEN_ACTIVE_SKILLS=12,			BEAST_ACTIVE_SKILLS=13,			WHITE_BEAST_ACTIVE_SKILLS=14,			FANG_ACTIVE_SKILLS=15,			BLACK_FANG_ACTIVE_SKILLS=16,			ELECTRIC_ACTIVE_SKILLS=17,			RADIATION_ACTIVE_SKILLS=18,			HYDRO_ACTIVE_SKILLS=19,			SAND_ACTIVE_SKILLS=20,			TROOPER_ACTIVE_SKILLS=21,			GUNNER_ACTIVE_SKILLS=22,			GIANT_ACTIVE_SKILLS=23,			FLAME_THROWER_ACTIVE_SKILLS=24,			ICE_THROWER_ACTIVE_SKILLS=25,			POISON_THROWER_ACTIVE_SKILLS=26,			HEALTH_GENERATOR_ACTIVE_SKILLS=27,			POWER_GENERATOR_ACTIVE_SKILLS=28,			SHIELD_GENERATOR_ACTIVE_SKILLS=29,			DESTROYER_ACTIVE_SKILLS=30,			DROID_ACTIVE_SKILLS=31,			TANK_ACTIVE_SKILLS=32,			BOSS_ALIEN_ACTIVE_SKILLS=33,			BOSS_GENERAL_ACTIVE_SKILLS=34,			BOSS_GOLEM_ACTIVE_SKILLS=35,		}
		
		public static ActiveSkillUpgradeLibrary Instance
		{
			get
			{
				return NestedActiveSkillUpgradeLibrary.instance; 
			}
		}
		
		private class NestedActiveSkillUpgradeLibrary 
		{ 
			static NestedActiveSkillUpgradeLibrary() { } 
			internal static readonly ActiveSkillUpgradeLibrary instance = new ActiveSkillUpgradeLibrary(); 
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			
			try
			{
				result = this.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return result;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow result = null;
			
			try
			{
				result = this.Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return result;
		}
		
		public ActiveSkillUpgradeLibraryRow GetRow(rowIds in_RowID)
		{
			ActiveSkillUpgradeLibraryRow result = null;
			
			try
			{
				result = this.Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return result;
		}
		
		public ActiveSkillUpgradeLibraryRow GetRow(string in_RowString)
		{
			ActiveSkillUpgradeLibraryRow result = null;
			
			try
			{
				result = this.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return result;
		}
	}
}
