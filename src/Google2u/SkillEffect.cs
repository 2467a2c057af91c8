/*
 * Holds a fixed, in-code table of skill effects behind a single lazily built instance. Each row
 * gives a display name, a description, a prefab name and an icon name. The private constructor
 * fills Rows in the same order as the rowIds enumeration, and every lookup turns an enum value or
 * its name into an integer and indexes Rows with it, so that order is what ties an id to its data.
 * Rows can be read field by field, by column position, or by column name, and all three return
 * strings.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Google2u
{

	/// <summary>
	/// One row of the effect table; its values are trimmed once at construction and read back as
	/// strings through the index and column accessors.
	/// </summary>
	[Serializable]
	public class SkillEffectRow : IGoogle2uRow
	{

		public string _Name;
		public string _Description;
		public string _PrefabName;
		public string _IconName;
		
		
		public SkillEffectRow(
				string __GOOGLEFU_ID
			, 	string __Name
			, 	string __Description
			, 	string __PrefabName
			, 	string __IconName
		)
		{
			// Every argument is trimmed, so none may be null; " Stun " is stored as "Stun".
			this._Name = __Name.Trim();
			this._Description = __Description.Trim();
			this._PrefabName = __PrefabName.Trim();
			this._IconName = __IconName.Trim();
		}
		
		public int Length { get { return 4; } }
		
		// You can now do Row[i] to access the value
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
			// Columns are numbered Name 0, Description 1, PrefabName 2 and IconName 3, matching
			// Length; any other index, negative ones included, falls through and returns an empty
			// string.
			switch(index)
			{
				case 0:
				result = this._Name.ToString();
				break;
				case 1:
				result = this._Description.ToString();
				break;
				case 2:
				result = this._PrefabName.ToString();
				break;
				case 3:
				result = this._IconName.ToString();
				break;
			}
			return result;
		}

		
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			// Names match case-sensitively, so "name" or an unknown column returns an empty string
			// rather than throwing.
			switch(colID)
			{
				case "Name":
				result = this._Name.ToString();
				break;
				case "Description":
				result = this._Description.ToString();
				break;
				case "PrefabName":
				result = this._PrefabName.ToString();
				break;
				case "IconName":
				result = this._IconName.ToString();
				break;
			}
			return result;
		}
		
		
		
		public override string ToString()
		{
			// Builds one line of brace-wrapped pairs with a trailing space; the STUN row gives
			// "{Name : Stun} {Description : Stun} {PrefabName : Effect-Stun} {IconName :
			// efx_icon_stun} ".
			string result=string.Empty;
			result += "{Name : "+ this._Name.ToString() +"} ";
			result += "{Description : "+ this._Description.ToString() +"} ";
			result += "{PrefabName : "+ this._PrefabName.ToString() +"} ";
			result += "{IconName : "+ this._IconName.ToString() +"} ";
			return result;
		}
	}
	
	
	
	
	
	/// Main database generated code
	public sealed class SkillEffect : IGoogle2uDB
	{
		public enum rowIds
		{
			/// None [None] [None] [None] [None]
			NONE,
			/// Stun [Stun] [Stun] [Effect-Stun] [efx_icon_stun]
			STUN,
			/// Freeze [Freeze] [Freeze] [Effect-Freeze] [efx_icon_freeze]
			FREEZE,
			/// Slow [Slow] [Slow] [Effect-Slow] [efx_icon_slow]
			SLOW,
			/// Dizzy [Dizzy] [Dizzy] [Effect-Dizzy] [efx_icon_dizzy]
			DIZZY,
			/// Bleed [Bleed] [Bleed] [Effect-Bleed] [efx_icon_bleeding]
			BLEED,
			/// Fear [Fear] [Fear] [Effect-Fear] [efx_icon_fear]
			FEAR,
			/// Teleport [Teleport] [Teleport] [Effect-Teleport] []
			TELEPORT,
			/// Poison [Poison] [Poison] [Effect-Poison] [efx_icon_poison]
			POISON,
			/// Heal [Heal] [Heal] [Effect-Heal] [efx_icon_healing]
			HEAL,
			/// Power Up [Power Up] [Increase all attacks power] [Effect-PowerUp] [efx_icon_power_up]
			POWER_UP,
			/// Power Down [Power Down] [Reduce all attacks power] [Effect-Heal] [efx_icon_power_down]
			POWER_DOWN,
			/// Shield [Shield] [Shield] [Effect-Heal] [efx_icon_shield]
			SHIELD,
			/// Invulnerable [Invulnerable] [Invulnerable] [] []
			INVULNERABLE,
		}
		
		/// <summary>
		/// Same names in the same order as rowIds, so rowNames[(int)id] equals id.ToString().
		/// </summary>
		public string[] rowNames = new string[] 
		{
			"NONE",
			"STUN",
			"FREEZE",
			"SLOW",
			"DIZZY",
			"BLEED",
			"FEAR",
			"TELEPORT",
			"POISON",
			"HEAL",
			"POWER_UP",
			"POWER_DOWN",
			"SHIELD",
			"INVULNERABLE",
		};
		/// <summary>
		/// We use it to access all the data for the game.
		/// </summary>
		public static SkillEffect Instance { get { return Nested.instance; } }

		/// <summary>
		/// The empty static constructor keeps the runtime from initializing instance early, so the
		/// table is built on the first read of Instance, and the runtime runs that initialization
		/// once even with several threads.
		/// </summary>
		private class Nested
		{
			static Nested() {}
			internal static readonly SkillEffect instance = new SkillEffect();
		}

		public List<SkillEffectRow> Rows = new List<SkillEffectRow>();
		
		/// <summary>
		/// Add order must stay identical to rowIds: GetRow(rowIds.HEAL) reads Rows[9], the tenth
		/// Add here, so inserting a row in only one of the two places shifts every later lookup.
		/// </summary>
		private SkillEffect()
		{
			Rows.Add(new SkillEffectRow("NONE", "None", "None", "None", "None"));
			Rows.Add(new SkillEffectRow("STUN", "Stun", "Stun", "Effect-Stun", "efx_icon_stun"));
			Rows.Add(new SkillEffectRow("FREEZE", "Freeze", "Freeze", "Effect-Freeze", "efx_icon_freeze"));
			Rows.Add(new SkillEffectRow("SLOW", "Slow", "Slow", "Effect-Slow", "efx_icon_slow"));
			Rows.Add(new SkillEffectRow("DIZZY", "Dizzy", "Dizzy", "Effect-Dizzy", "efx_icon_dizzy"));
			Rows.Add(new SkillEffectRow("BLEED", "Bleed", "Bleed", "Effect-Bleed", "efx_icon_bleeding"));
			Rows.Add(new SkillEffectRow("FEAR", "Fear", "Fear", "Effect-Fear", "efx_icon_fear"));
			Rows.Add(new SkillEffectRow("TELEPORT", "Teleport", "Teleport", "Effect-Teleport", ""));
			Rows.Add(new SkillEffectRow("POISON", "Poison", "Poison", "Effect-Poison", "efx_icon_poison"));
			Rows.Add(new SkillEffectRow("HEAL", "Heal", "Heal", "Effect-Heal", "efx_icon_healing"));
			Rows.Add(new SkillEffectRow("POWER_UP", "Power Up", "Increase all attacks power", "Effect-PowerUp", "efx_icon_power_up"));
			Rows.Add(new SkillEffectRow("POWER_DOWN", "Power Down", "Reduce all attacks power", "Effect-Heal", "efx_icon_power_down"));
			Rows.Add(new SkillEffectRow("SHIELD", "Shield", "Shield", "Effect-Heal", "efx_icon_shield"));
			Rows.Add(new SkillEffectRow("INVULNERABLE", "Invulnerable", "Invulnerable", "", ""));
		}
		
		public IGoogle2uRow GetGenRow( string in_RowString)
		{
			IGoogle2uRow temprow = null;
			try
			{
				// Enum.Parse is case-sensitive, so "STUN" gives 1 and returns Rows[1] while "stun"
				// fails. A null name, an unknown name, or a numeric string past 13 such as "20"
				// each end in an ArgumentException-derived exception, which is logged and leaves
				// null as the result.
				temprow = (IGoogle2uRow)Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException )
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return temprow;
		}
		
		public IGoogle2uRow GetGenRow( rowIds in_RowID)
		{
			IGoogle2uRow temprow = null;
			try
			{
				temprow = (IGoogle2uRow)Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{	
				Debug.LogError(in_RowID +  " not found: " + e.Message);
			}
			return temprow;
		}

		public SkillEffectRow GetRow( rowIds in_RowID)
		{
			SkillEffectRow temprow = null;
			try
			{
				temprow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{	
				Debug.LogError(in_RowID +  " not found: " + e.Message);
			}
			return temprow;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(string): it uses the same parsing and logging but returns
		/// the concrete row, so callers can read its fields without casting.
		/// </summary>
		public SkillEffectRow GetRow( string in_RowString)
		{
			SkillEffectRow temprow = null;
			try
			{
				temprow =Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException )
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return temprow;
		}
	}
}
