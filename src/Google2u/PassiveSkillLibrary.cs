/*
 * Holds a singleton table of 37 rows, each keeping one trimmed text value that is either the word
 * NONE or a comma-separated list of effect names such as "FREEZE,SLOW". Rows are stored in rowIds
 * order, so a lookup casts the id to int and indexes Rows, and name lookups first parse the text
 * into rowIds. Nothing here splits the list into separate effects; that is left to callers. Each
 * row also answers generic reads by column index 0 or column name "SkillEffectList".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// A single-column row; the effect list is kept as written apart from trimming outer
	/// whitespace, so spaces after commas would survive.
	/// </summary>
	[Serializable]
	public class PassiveSkillLibraryRow : IGoogle2uRow
	{
		public string _SkillEffectList;
		/// <summary>
		/// __SkillEffectList must not be null, since Trim is called on it without a check.
		/// </summary>
		public PassiveSkillLibraryRow(string __GOOGLEFU_ID, string __SkillEffectList)
		{
            this._SkillEffectList = __SkillEffectList.Trim();
		}

		/// <summary>
		/// One column, so index 0 is the only position GetStringDataByIndex fills.
		/// </summary>
		public int Length
		{
			get { return 1; }
		}

		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}
		private static Dictionary<string, int> PropertyToFieldMap;
		/// <summary>
		/// Index 0 returns the list text; every other index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string val = string.Empty;
            switch (index)
            {
				case 0:
					val = _SkillEffectList.ToString();
					break;
            }
			return val;
		}
		/// <summary>
		/// Only the exact, case-sensitive name "SkillEffectList" matches; any other name, including
		/// one with the field's underscore, returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string val = string.Empty;
            switch (colID)
            {
				case "SkillEffectList":
					val = _SkillEffectList.ToString();
					break;
            }
			return val;

		}
		/// <summary>
		/// For the BEAST_PASSIVE_SKILLS row this gives "{SkillEffectList : STUN,FEAR,TELEPORT} ",
		/// with a trailing space.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result += "{SkillEffectList : " + _SkillEffectList.ToString() + "} ";
			return result;
		}
	}

	public sealed class PassiveSkillLibrary : IGoogle2uDB
	{
		/// <summary>
		/// Lists the same 37 names as rowIds, in the same order, starting with NONE at position 0.
		/// </summary>
		public string[] rowNames = new string[]{"NONE", "IRON_TITAN_PASSIVE_SKILLS", "HOT_FIRE_PASSIVE_SKILLS", "FROZEN_ICE_PASSIVE_SKILLS", "SONIC_WAVE_PASSIVE_SKILLS", "SHADOW_BLADE_PASSIVE_SKILLS", "DRAGON_EYE_PASSIVE_SKILLS", "CRIMSON_RAY_PASSIVE_SKILLS", "RUBBER_MAN_PASSIVE_SKILLS", "DARK_WITCH_PASSIVE_SKILLS", "CRAZY_DINO_PASSIVE_SKILLS", "POISON_LADY_PASSIVE_SKILLS", "ROCKET_MACHINE_PASSIVE_SKILLS", "ALIEN_PASSIVE_SKILLS", "BEAST_PASSIVE_SKILLS", "WHITE_BEAST_PASSIVE_SKILLS", "FANG_PASSIVE_SKILLS", "BLACK_FANG_PASSIVE_SKILLS", "ELECTRIC_PASSIVE_SKILLS", "RADIATION_PASSIVE_SKILLS", "HYDRO_PASSIVE_SKILLS", "SAND_PASSIVE_SKILLS", "TROOPER_PASSIVE_SKILLS", "GUNNER_PASSIVE_SKILLS", "GIANT_PASSIVE_SKILLS", "FLAME_THROWER_PASSIVE_SKILLS", "ICE_THROWER_PASSIVE_SKILLS", "POISON_THROWER_PASSIVE_SKILLS", "HEALTH_GENERATOR_PASSIVE_SKILLS", "POWER_GENERATOR_PASSIVE_SKILLS", "SHIELD_GENERATOR_PASSIVE_SKILLS", "DESTROYER_PASSIVE_SKILLS", "DROID_PASSIVE_SKILLS", "TANK_PASSIVE_SKILLS", "BOSS_ALIEN_PASSIVE_SKILLS", "BOSS_GENERAL_PASSIVE_SKILLS", "BOSS_GOLEM_PASSIVE_SKILLS"};
		public List<PassiveSkillLibraryRow> Rows = new List<PassiveSkillLibraryRow>();
		/// <summary>
		/// Each Add must stay in rowIds order. BEAST_PASSIVE_SKILLS is the fifteenth entry, enum
		/// value 14, so GetRow(rowIds.BEAST_PASSIVE_SKILLS) reads Rows[14] and gets
		/// "STUN,FEAR,TELEPORT". Inserting a row out of place shifts every later id onto its
		/// neighbour's effects. The first argument of each row repeats the id but takes no part in
		/// lookups.
		/// </summary>
		private PassiveSkillLibrary()
		{
			this.Rows.Add(new PassiveSkillLibraryRow("NONE", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("IRON_TITAN_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("HOT_FIRE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("FROZEN_ICE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("SONIC_WAVE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("SHADOW_BLADE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("DRAGON_EYE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("CRIMSON_RAY_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("RUBBER_MAN_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("DARK_WITCH_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("CRAZY_DINO_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("POISON_LADY_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("ROCKET_MACHINE_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("ALIEN_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("BEAST_PASSIVE_SKILLS", "STUN,FEAR,TELEPORT"));
			this.Rows.Add(new PassiveSkillLibraryRow("WHITE_BEAST_PASSIVE_SKILLS", "FREEZE"));
			this.Rows.Add(new PassiveSkillLibraryRow("FANG_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("BLACK_FANG_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("ELECTRIC_PASSIVE_SKILLS", "BLEED"));
			this.Rows.Add(new PassiveSkillLibraryRow("RADIATION_PASSIVE_SKILLS", "BLEED"));
			this.Rows.Add(new PassiveSkillLibraryRow("HYDRO_PASSIVE_SKILLS", "BLEED"));
			this.Rows.Add(new PassiveSkillLibraryRow("SAND_PASSIVE_SKILLS", "BLEED"));
			this.Rows.Add(new PassiveSkillLibraryRow("TROOPER_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("GUNNER_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("GIANT_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("FLAME_THROWER_PASSIVE_SKILLS", "NONE"));
			this.Rows.Add(new PassiveSkillLibraryRow("ICE_THROWER_PASSIVE_SKILLS", "FREEZE,SLOW"));
			this.Rows.Add(new PassiveSkillLibraryRow("POISON_THROWER_PASSIVE_SKILLS", "POISON"));
			this.Rows.Add(new PassiveSkillLibraryRow("HEALTH_GENERATOR_PASSIVE_SKILLS", "STUN,DIZZY,BLEED,FEAR,TELEPORT,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("POWER_GENERATOR_PASSIVE_SKILLS", "STUN,DIZZY,BLEED,FEAR,TELEPORT,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("SHIELD_GENERATOR_PASSIVE_SKILLS", "STUN,DIZZY,BLEED,FEAR,TELEPORT,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("DESTROYER_PASSIVE_SKILLS", "BLEED,FEAR,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("DROID_PASSIVE_SKILLS", "BLEED,FEAR,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("TANK_PASSIVE_SKILLS", "STUN,DIZZY,BLEED,FEAR,TELEPORT,POISON,POWER_DOWN"));
			this.Rows.Add(new PassiveSkillLibraryRow("BOSS_ALIEN_PASSIVE_SKILLS", "STUN,FEAR,TELEPORT"));
			this.Rows.Add(new PassiveSkillLibraryRow("BOSS_GENERAL_PASSIVE_SKILLS", "STUN,FREEZE,FEAR,TELEPORT"));
			this.Rows.Add(new PassiveSkillLibraryRow("BOSS_GOLEM_PASSIVE_SKILLS", "STUN,BLEED,FEAR,TELEPORT"));
		}
		/// <summary>
		/// The first read builds the table through the nested class, and every later read returns
		/// that one instance.
		/// </summary>
		public static PassiveSkillLibrary Instance
		{
			get
			{
				return NestedPassiveSkillLibrary.instance;
			}
		}

		/// <summary>
		/// A name outside rowIds, an empty string or null makes Enum.Parse throw an
		/// ArgumentException or a subclass of it, which is logged and leaves the result null.
		/// Matching is case-sensitive, so "beast_passive_skills" fails.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(PassiveSkillLibrary.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
		/// <summary>
		/// Typed as the shared row interface, so generic code can read any table's row through the
		/// indexer or GetStringData.
		/// </summary>
		public IGoogle2uRow GetGenRow(PassiveSkillLibrary.rowIds in_RowID)
		{
			IGoogle2uRow result = null;
			try
			{
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return result;
		}
		/// <summary>
		/// Indexes Rows directly with the enum value; NONE reads Rows[0], whose effect list is
		/// itself the text "NONE".
		/// </summary>
		public PassiveSkillLibraryRow GetRow(PassiveSkillLibrary.rowIds in_RowID)
		{
			PassiveSkillLibraryRow result = null;
			try
			{
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Follows the same parse, index and log path as the string GetGenRow, but returns the
		/// concrete row, so _SkillEffectList is reachable without a cast.
		/// </summary>
		public PassiveSkillLibraryRow GetRow(string in_RowString)
		{
			PassiveSkillLibraryRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(PassiveSkillLibrary.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		private class NestedPassiveSkillLibrary
		{
			internal static readonly PassiveSkillLibrary instance;
			public NestedPassiveSkillLibrary()
			{
			}
			/// <summary>
			/// Runs once, on the first access to instance, and is the only place the private
			/// PassiveSkillLibrary constructor is called.
			/// </summary>
			static NestedPassiveSkillLibrary()
			{
				PassiveSkillLibrary.NestedPassiveSkillLibrary.instance = new PassiveSkillLibrary();
			}
		}
		/// <summary>
		/// Implicit values run from 0 to 36 in declaration order and double as list positions in
		/// Rows.
		/// </summary>
		public enum rowIds
		{
			NONE,
			IRON_TITAN_PASSIVE_SKILLS,
			HOT_FIRE_PASSIVE_SKILLS,
			FROZEN_ICE_PASSIVE_SKILLS,
			SONIC_WAVE_PASSIVE_SKILLS,
			SHADOW_BLADE_PASSIVE_SKILLS,
			DRAGON_EYE_PASSIVE_SKILLS,
			CRIMSON_RAY_PASSIVE_SKILLS,
			RUBBER_MAN_PASSIVE_SKILLS,
			DARK_WITCH_PASSIVE_SKILLS,
			CRAZY_DINO_PASSIVE_SKILLS,
			POISON_LADY_PASSIVE_SKILLS,
			ROCKET_MACHINE_PASSIVE_SKILLS,
			ALIEN_PASSIVE_SKILLS,
			BEAST_PASSIVE_SKILLS,
			WHITE_BEAST_PASSIVE_SKILLS,
			FANG_PASSIVE_SKILLS,
			BLACK_FANG_PASSIVE_SKILLS,
			ELECTRIC_PASSIVE_SKILLS,
			RADIATION_PASSIVE_SKILLS,
			HYDRO_PASSIVE_SKILLS,
			SAND_PASSIVE_SKILLS,
			TROOPER_PASSIVE_SKILLS,
			GUNNER_PASSIVE_SKILLS,
			GIANT_PASSIVE_SKILLS,
			FLAME_THROWER_PASSIVE_SKILLS,
			ICE_THROWER_PASSIVE_SKILLS,
			POISON_THROWER_PASSIVE_SKILLS,
			HEALTH_GENERATOR_PASSIVE_SKILLS,
			POWER_GENERATOR_PASSIVE_SKILLS,
			SHIELD_GENERATOR_PASSIVE_SKILLS,
			DESTROYER_PASSIVE_SKILLS,
			DROID_PASSIVE_SKILLS,
			TANK_PASSIVE_SKILLS,
			BOSS_ALIEN_PASSIVE_SKILLS,
			BOSS_GENERAL_PASSIVE_SKILLS,
			BOSS_GOLEM_PASSIVE_SKILLS
		}
	}

}
