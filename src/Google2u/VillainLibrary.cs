/*
 * Holds a fixed table of 24 villain definitions built in code from string cells, and looks them up
 * by name or by enum value. Each VillainLibraryRow constructor trims the text cells and parses the
 * numeric cells, and reports a cell that will not parse through Debug.LogError instead of
 * throwing. VillainLibrary builds all rows once, the first time Instance is read, and keeps them
 * in Rows in the same order as rowIds and rowNames. Lookups turn a rowIds value, or a string
 * parsed into one, into a list index, so that shared order is what ties a name to its row.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Google2u
{
	//Provides immutable data connected to VillainLibrary.csv Data row from a Google2u project.
	[Serializable]
	public class VillainLibraryRow : IGoogle2uRow
	{
		/// <summary>
		/// Text cells are stored trimmed of surrounding whitespace, and this field and the next
		/// five hold the Name through PassiveSkills columns in that order.
		/// </summary>
		public String _Name;
		public String _Description;
		public String _PrefabName;
		/// <summary>
		/// _Stats, _ActiveSkills and _PassiveSkills hold key strings such as "ALIEN_STATS" exactly
		/// as given, not parsed data.
		/// </summary>
		public String _Stats;
		public String _ActiveSkills;
		public String _PassiveSkills;
		/// <summary>
		/// Integer columns keep their default of 0 when the cell fails to parse, because the field
		/// is only assigned when parsing succeeds.
		/// </summary>
		public int _MaxStatLevel;
		public int _MaxSkillLevel;
		/// <summary>
		/// Loot is read from a two-number cell, so "7.0, 9.0" gives x = 7 and y = 9.
		/// </summary>
		public Vector2 _Loot;
		public int _NumberOfShieldBreak;
		
		/// <summary>
		/// Arguments arrive in column order, and the first one is the row key, which is not stored
		/// in any field. Every text argument must be non-null because Trim is called on it.
		/// </summary>
		public VillainLibraryRow (string __GOOGLEFU_ID, string __Name, string __Description, string __PrefabName, string __Stats, string __ActiveSkills, string __PassiveSkills, string __MaxStatLevel, string __MaxSkillLevel, string __Loot, string __NumberOfShieldBreak)
		{
			_Name = __Name.Trim ();
			_Description = __Description.Trim ();
			_PrefabName = __PrefabName.Trim ();
			_Stats = __Stats.Trim ();
			_ActiveSkills = __ActiveSkills.Trim ();
			_PassiveSkills = __PassiveSkills.Trim ();
			// On failure TryParse leaves outMaxStatLevel at 0, but _MaxStatLevel is written only
			// on success, so a cell such as "3.5" or "" logs an error and the field stays 0.
			int outMaxStatLevel = 0;
			if (Int32.TryParse (__MaxStatLevel, out outMaxStatLevel)) {
				_MaxStatLevel = outMaxStatLevel;
			} else {
				Debug.LogError ("Failed To Convert _MaxStatLevel string: " + __MaxStatLevel + " to int");
			}
			
			int outMaxSkillLevel = 0;
			if (Int32.TryParse (__MaxSkillLevel, out outMaxSkillLevel)) {
				_MaxSkillLevel = outMaxSkillLevel;
			} else {
				Debug.LogError ("Failed To Convert _MaxSkillLevel string: " + __MaxSkillLevel + " to int");
			}
			
			// Splitting on commas with RemoveEmptyEntries drops empty pieces, so "7.0,,9.0" still
			// yields two parts. The space before "9.0" stays in the second piece.
			string[] __Loot_submatch = __Loot.Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			
			// A piece count other than two is logged, and parsing still continues below.
			if (__Loot_submatch.Length != 2)
			{
				Debug.LogError("Incorrect number of parameters for Vector2 in " + __Loot);
			}
			
			// The array is sized to the number of pieces, and any slot whose text fails to parse
			// stays 0.
			float[] __Loot_parsedFloats = new float[__Loot_submatch.Length];
			
			for (int i = 0; i < 2; i++)
			{
				float __Loot_parseFloatTemp;
				// float.TryParse uses the current culture's number format and accepts the leading
				// space left by the split. A failed component leaves 0 in its slot and logs which
				// parameter failed.
				if (float.TryParse(__Loot_submatch[i], out __Loot_parseFloatTemp))
				{__Loot_parsedFloats[i] = (__Loot_parseFloatTemp);}
				else{Debug.LogError("Error parsing " + __Loot + " Component: " + __Loot_submatch[i] + " parameter " + i + " of variable _Loot");}
			}
			_Loot.x = __Loot_parsedFloats[0];
			_Loot.y = __Loot_parsedFloats[1];
			
			int outNumberOfShieldBreak = 0;
			if (Int32.TryParse (__NumberOfShieldBreak, out outNumberOfShieldBreak)) {
				_NumberOfShieldBreak = outNumberOfShieldBreak;
			} else {
				Debug.LogError ("Failed To Convert _NumberOfShieldBreak string: " + __NumberOfShieldBreak + " to int");
			}
			
		}
		
		/// <summary>
		/// Length and the indexer expose the ten columns by position, 0 to 9, in the same order as
		/// the constructor arguments that follow the key.
		/// </summary>
		public int Length { get { return 10; } }
		public string this [ int i ] { get { return GetStringDataByIndex(i); } }
		/// <summary>
		/// Index 0 maps to _Name and so on up to 9 for _NumberOfShieldBreak, and any other index
		/// returns string.Empty. Numbers and the Loot vector are formatted with their own ToString.
		/// </summary>
		public string GetStringDataByIndex (int index)
		{
			string str = string.Empty;
			switch (index) {
			case 0:
				str = _Name.ToString();
				break;
			case 1:
				str = _Description.ToString();
				break;
			case 2:
				str = _PrefabName.ToString();
				break;
			case 3:
				str = _Stats.ToString();
				break;
			case 4:
				str = _ActiveSkills.ToString();
				break;
			case 5:
				str = _PassiveSkills.ToString();
				break;
			case 6:
				str = _MaxStatLevel.ToString();
				break;
			case 7:
				str = _MaxSkillLevel.ToString();
				break;
			case 8:
				str = _Loot.ToString();
				break;
			case 9:
				str = _NumberOfShieldBreak.ToString();
				break;
			}
			return str;
		}
		/// <summary>
		/// Looks a column up by its header, case-sensitively. An unknown header returns
		/// string.Empty instead of throwing.
		/// </summary>
		public string GetStringData (string colID)
		{
			string str = string.Empty;
			switch (colID) {
			case "Name":
				str = _Name.ToString();
				break;
			case "Description":
				str = _Description.ToString();
				break;
			case "PrefabName":
				str = _PrefabName.ToString();
				break;
			case "Stats":
				str = _Stats.ToString();
				break;
			case "ActiveSkills":
				str = _ActiveSkills.ToString();
				break;
			case "PassiveSkills":
				str = _PassiveSkills.ToString();
				break;
			case "MaxStatLevel":
				str = _MaxStatLevel.ToString();
				break;
			case "MaxSkillLevel":
				str = _MaxSkillLevel.ToString();
				break;
			case "Loot":
				str = _Loot.ToString();
				break;
			case "NumberOfShieldBreak":
				str = _NumberOfShieldBreak.ToString();
				break;
			}
			return str;
		}
		/// <summary>
		/// Builds a one-line dump such as "{Name : Alien} {Description : ...} ", with a trailing
		/// space, for logging.
		/// </summary>
		public override string ToString ()
		{
			string str = string.Empty;
			str += "{Name : " + _Name.ToString() + "} ";
			str += "{Description : " + _Description.ToString() + "} ";
			str += "{PrefabName : " + _PrefabName.ToString() + "} ";
			str += "{Stats : " + _Stats.ToString() + "} ";
			str += "{ActiveSkills : " + _ActiveSkills.ToString() + "} ";
			str += "{PassiveSkills : " + _PassiveSkills.ToString() + "} ";
			str += "{MaxStatLevel : " + _MaxStatLevel.ToString() + "} ";
			str += "{MaxSkillLevel : " + _MaxSkillLevel.ToString() + "} ";
			str += "{Loot : " + _Loot.ToString() + "} ";
			str += "{NumberOfShieldBreak : " + _NumberOfShieldBreak.ToString() + "} ";
			return str;
		}
	}
	//Project Google2u - accessor class for VillainLibrary.csv
	public sealed class VillainLibrary : IGoogle2uDB
	{
		/// <summary>
		/// Row keys in table order, so index i here names Rows[i] and rowIds value i.
		/// </summary>
		public string[] rowNames = {"ALIEN","BEAST","WHITE_BEAST","FANG","BLACK_FANG","ELECTRIC","RADIATION","HYDRO","SAND","TROOPER","GUNNER","GIANT","FLAME_THROWER","ICE_THROWER","POISON_THROWER","HEALTH_GENERATOR","POWER_GENERATOR","SHIELD_GENERATOR","DESTROYER","DROID","TANK","BOSS_ALIEN","BOSS_GENERAL","BOSS_GOLEM"};
		/// <summary>
		/// Filled once by the private constructor. Adding, removing or reordering entries shifts
		/// every lookup by enum.
		/// </summary>
		public List<VillainLibraryRow> Rows = new List<VillainLibraryRow>();
		/// <summary>
		/// Private, so the only instance is the one held by NestedVillainLibrary. Each call passes
		/// the key and then the ten column cells as strings, which the row constructor parses.
		/// </summary>
		private VillainLibrary()
		{
			Rows.Add (new VillainLibraryRow ("ALIEN", "Alien",	"Minnion from outer space",	"Alien", "ALIEN_STATS",	"ALIEN_ACTIVE_SKILLS", "ALIEN_PASSIVE_SKILLS", "3",	"0", "7.0, 9.0", "4"));
			Rows.Add (new VillainLibraryRow ("BEAST", "Beast",	"It's claw is able to cause bleeding",	"Beast", "BEAST_STATS",	"BEAST_ACTIVE_SKILLS", "BEAST_PASSIVE_SKILLS", "3",	"0", "6.0, 8.0", "3"));
			Rows.Add (new VillainLibraryRow ("WHITE_BEAST", "WhiteBeast",	"It don't feel cold, and cause bleeding on enemy",	"WhiteBeast", "WHITE_BEAST_STATS",	"WHITE_BEAST_ACTIVE_SKILLS", "WHITE_BEAST_PASSIVE_SKILLS", "3",	"0", "9.0, 13.0", "4"));
			Rows.Add (new VillainLibraryRow ("FANG", "Fang",	"Speed is the master weapon",	"Fang", "FANG_STATS",	"FANG_ACTIVE_SKILLS", "FANG_PASSIVE_SKILLS", "3",	"0", "1.0, 2.0", "1"));
			Rows.Add (new VillainLibraryRow ("BLACK_FANG", "BlackFang",	"Hybrid Fang which increase damage, speed, and HP",	"BlackFang", "BLACK_FANG_STATS",	"BLACK_FANG_ACTIVE_SKILLS", "BLACK_FANG_PASSIVE_SKILLS", "3",	"0", "2.0, 3.0", "2"));
			Rows.Add (new VillainLibraryRow ("ELECTRIC", "Electric",	"High voltage shock, and elementalist doesn't bleed",	"Electric", "ELECTRIC_STATS",	"ELECTRIC_ACTIVE_SKILLS", "ELECTRIC_PASSIVE_SKILLS", "3",	"0", "3.0, 5.0", "2"));
			Rows.Add (new VillainLibraryRow ("RADIATION", "Radiation",	"Powerful radiation attack, and elementalist doesn't bleed",	"Radiation", "RADIATION_STATS",	"RADIATION_ACTIVE_SKILLS", "RADIATION_PASSIVE_SKILLS", "3",	"0", "2.0, 4.0", "2"));
			Rows.Add (new VillainLibraryRow ("HYDRO", "Hydro",	"Powerful water spurt attack, and elementalist doesn't bleed",	"Hydro", "HYDRO_STATS",	"HYDRO_ACTIVE_SKILLS", "HYDRO_PASSIVE_SKILLS", "3",	"0", "2.0, 4.0", "2"));
			Rows.Add (new VillainLibraryRow ("SAND", "Sand",	"High density sand attack, and elementalist doesn't bleed",	"Sand", "SAND_STATS",	"SAND_ACTIVE_SKILLS", "SAND_PASSIVE_SKILLS", "3",	"0", "2.0, 4.0", "2"));
			Rows.Add (new VillainLibraryRow ("TROOPER", "Trooper",	"Imperfect man that deal medium range damage",	"Trooper", "TROOPER_STATS",	"TROOPER_ACTIVE_SKILLS", "TROOPER_PASSIVE_SKILLS", "3",	"0", "1.0, 2.0", "1"));
			Rows.Add (new VillainLibraryRow ("GUNNER", "Gunner",	"High damage on every shot but slow attack speed",	"Gunner", "GUNNER_STATS",	"GUNNER_ACTIVE_SKILLS", "GUNNER_PASSIVE_SKILLS", "3",	"0", "1.0, 3.0", "1"));
			Rows.Add (new VillainLibraryRow ("GIANT", "Giant",	"Muscular man deal high damage on every punch",	"Giant", "GIANT_STATS",	"GIANT_ACTIVE_SKILLS", "GIANT_PASSIVE_SKILLS", "3",	"0", "2.0, 4.0", "1"));
			Rows.Add (new VillainLibraryRow ("FLAME_THROWER", "FlameThrower",	"Fireman? No! He is setting the fire",	"FlameThrower", "FLAME_THROWER_STATS",	"FLAME_THROWER_ACTIVE_SKILLS", "FLAME_THROWER_PASSIVE_SKILLS", "3",	"0", "2.0, 3.0", "2"));
			Rows.Add (new VillainLibraryRow ("ICE_THROWER", "IceThrower",	"He like to make everything slow and cold",	"IceThrower", "ICE_THROWER_STATS",	"ICE_THROWER_ACTIVE_SKILLS", "ICE_THROWER_PASSIVE_SKILLS", "3",	"0", "2.0, 4.0", "2"));
			Rows.Add (new VillainLibraryRow ("POISON_THROWER", "PoisonThrower",	"He got the biological weapon to spread the toxic",	"PoisonThrower", "POISON_THROWER_STATS",	"POISON_THROWER_ACTIVE_SKILLS", "POISON_THROWER_PASSIVE_SKILLS", "3",	"0", "1.0, 3.0", "1"));
			Rows.Add (new VillainLibraryRow ("HEALTH_GENERATOR", "HealthGenerator",	"It is always healing it's surrounding buddies",	"HealthGenerator", "HEALTH_GENERATOR_STATS",	"HEALTH_GENERATOR_ACTIVE_SKILLS", "HEALTH_GENERATOR_PASSIVE_SKILLS", "3",	"0", "1.0, 3.0", "2"));
			Rows.Add (new VillainLibraryRow ("POWER_GENERATOR", "PowerGenerator",	"It is always boost up it's surrounding buddies attack",	"PowerGenerator", "POWER_GENERATOR_STATS",	"POWER_GENERATOR_ACTIVE_SKILLS", "POWER_GENERATOR_PASSIVE_SKILLS", "3",	"0", "1.0, 3.0", "2"));
			Rows.Add (new VillainLibraryRow ("SHIELD_GENERATOR", "ShieldGenerator",	"It is always shell up it's surrounding buddies",	"ShieldGenerator", "SHIELD_GENERATOR_STATS",	"SHIELD_GENERATOR_ACTIVE_SKILLS", "SHIELD_GENERATOR_PASSIVE_SKILLS", "3",	"0", "1.0, 3.0", "2"));
			Rows.Add (new VillainLibraryRow ("DESTROYER", "Destroyer",	"Robotic doesn't feel pain and fear, he is tough and able to stun enemy",	"Destroyer", "DESTROYER_STATS",	"DESTROYER_ACTIVE_SKILLS", "DESTROYER_PASSIVE_SKILLS", "3",	"0", "8.0, 8.0", "1"));
			Rows.Add (new VillainLibraryRow ("DROID", "Droid",	"Robotic doesn't feel pain and fear, his mission is destroy every enemies",	"Droid", "DROID_STATS",	"DROID_ACTIVE_SKILLS", "DROID_PASSIVE_SKILLS", "3",	"0", "2.0, 5.0", "2"));
			Rows.Add (new VillainLibraryRow ("TANK", "Tank",	"A heavy military vehicle that strike everythings infront of it",	"Tank", "TANK_STATS",	"TANK_ACTIVE_SKILLS", "TANK_PASSIVE_SKILLS", "3",	"0", "5.0, 7.0", "3"));
			Rows.Add (new VillainLibraryRow ("BOSS_ALIEN", "BossAlien",	"It's ability is unknow",	"BossAlien", "BOSS_ALIEN_STATS",	"BOSS_ALIEN_ACTIVE_SKILLS", "BOSS_ALIEN_PASSIVE_SKILLS", "3",	"0", "35.0, 40.0", "10"));
			Rows.Add (new VillainLibraryRow ("BOSS_GENERAL", "BossGeneral",	"The coward leader that like to attack from behind",	"BossGeneral", "BOSS_GENERAL_STATS",	"BOSS_GENERAL_ACTIVE_SKILLS", "BOSS_GENERAL_PASSIVE_SKILLS", "3",	"0", "15.0, 20.0", "5"));
			Rows.Add (new VillainLibraryRow ("BOSS_GOLEM", "BossGolem",	"The strongest enemy in the earth, it can stun everyone",	"BossGolem", "BOSS_GOLEM_STATS",	"BOSS_GOLEM_ACTIVE_SKILLS", "BOSS_GOLEM_PASSIVE_SKILLS", "3",	"0", "25.0, 30.0", "8"));
		}
		/// <summary>
		/// Each member's numeric value is its position, and that value is also the index into Rows.
		/// For example, BOSS_ALIEN is 21 and so selects the 22nd row added above.
		/// </summary>
		public enum rowIds {
			ALIEN,BEAST,WHITE_BEAST,FANG,BLACK_FANG,ELECTRIC,RADIATION,HYDRO,SAND,TROOPER,GUNNER,GIANT,FLAME_THROWER,ICE_THROWER,POISON_THROWER,HEALTH_GENERATOR,POWER_GENERATOR,SHIELD_GENERATOR,DESTROYER,DROID,TANK,BOSS_ALIEN,BOSS_GENERAL,BOSS_GOLEM		};
		public static VillainLibrary Instance { get { return NestedVillainLibrary.instance; } }
		/// <summary>
		/// The nested class's static field is created when Instance is first read, and the CLR runs
		/// that initializer once, so all callers share one VillainLibrary.
		/// </summary>
		private class NestedVillainLibrary { static NestedVillainLibrary () {} internal static readonly VillainLibrary instance = new VillainLibrary();}
		
		/// <summary>
		/// Converts the name to rowIds with Enum.Parse, which is case-sensitive here, and then
		/// indexes Rows. A name that is not a member, or a null name, raises ArgumentException
		/// (ArgumentNullException derives from it), which is logged and returns null. Enum.Parse
		/// also accepts a numeric string such as "3", which then indexes Rows directly.
		/// </summary>
		public Google2u.IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow tempVillainLibraryRow = null;
			try
			{
				tempVillainLibraryRow = this.Rows[((int)(Enum.Parse( typeof(rowIds), in_RowString )))];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError("" + in_RowString + " is not a member of the rowIds enumeration.");
			}
			return tempVillainLibraryRow;
		}
		
		/// <summary>
		/// Does the same lookup without parsing: the enum value cast to int is the list index, and
		/// the row is returned through the IGoogle2uRow interface.
		/// </summary>
		public Google2u.IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow tempVillainLibraryRow = null;
			try
			{
				tempVillainLibraryRow = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return tempVillainLibraryRow;
		}
		
		/// <summary>
		/// Typed form that returns VillainLibraryRow, so callers can read fields such as _Loot
		/// without a cast.
		/// </summary>
		public Google2u.VillainLibraryRow GetRow(rowIds in_RowID)
		{
			VillainLibraryRow tempVillainLibraryRow = null;
			try
			{
				tempVillainLibraryRow = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return tempVillainLibraryRow;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(string). The same parse rules apply, and a failed parse
		/// is logged and returns null.
		/// </summary>
		public Google2u.VillainLibraryRow GetRow(string in_RowString)
		{
			VillainLibraryRow tempVillainLibraryRow = null;
			try
			{
				tempVillainLibraryRow = this.Rows[((int)(Enum.Parse( typeof(rowIds), in_RowString )))];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError("" + in_RowString + " is not a member of the rowIds enumeration.");
			}
			return tempVillainLibraryRow;
		}
	}
}
