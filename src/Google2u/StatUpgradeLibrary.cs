/*
 * Holds a fixed table of 36 rows, each pairing a stat key with a normal-attack key. The rows are
 * built once by a private constructor and reached through the lazily created singleton Instance.
 * Rows are found by position: the rowIds value, or a name parsed into it, is cast to int and used
 * as the index into Rows. So the order of rowIds, rowNames and the Rows.Add calls must stay the
 * same, or a lookup silently returns a neighbouring row. The string lookups log through
 * Debug.LogError and return null when the name cannot be resolved.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u {
public sealed class  StatUpgradeLibrary : IGoogle2uDB {
	/// <summary>
	/// Entry i names rowIds value i and Rows[i], so adding a row means adding it here, in the enum
	/// and in the constructor at the same position.
	/// </summary>
	public string[] rowNames = new string[] {"IRON_TITAN_STATS","HOT_FIRE_STATS","FROZEN_ICE_STATS","SONIC_WAVE_STATS","SHADOW_BLADE_STATS","DRAGON_EYE_STATS","CRIMSON_RAY_STATS","RUBBER_MAN_STATS","DARK_WITCH_STATS","CRAZY_DINO_STATS","POISON_LADY_STATS","ROCKET_MACHINE_STATS","ALIEN_STATS","BEAST_STATS","WHITE_BEAST_STATS","FANG_STATS","BLACK_FANG_STATS","ELECTRIC_STATS","RADIATION_STATS","HYDRO_STATS","SAND_STATS","TROOPER_STATS","GUNNER_STATS","GIANT_STATS","FLAME_THROWER_STATS","ICE_THROWER_STATS","POISON_THROWER_STATS","HEALTH_GENERATOR_STATS","POWER_GENERATOR_STATS","SHIELD_GENERATOR_STATS","DESTROYER_STATS","DROID_STATS","TANK_STATS","BOSS_ALIEN_STATS","BOSS_GENERAL_STATS","BOSS_GOLEM_STATS"};
	/// <summary>
	/// Filled only by the constructor; index i holds the row for rowIds value i.
	/// </summary>
	public List<StatUpgradeLibraryRow> Rows = new List<StatUpgradeLibraryRow>();
	/// <summary>
	/// Values take the default ordinals 0 to 35, which the lookups use directly as list indexes;
	/// for example TANK_STATS is 32 and reads Rows[32].
	/// </summary>
	public enum rowIds
	{
		IRON_TITAN_STATS,
		HOT_FIRE_STATS,
		FROZEN_ICE_STATS,
		SONIC_WAVE_STATS,
		SHADOW_BLADE_STATS,
		DRAGON_EYE_STATS,
		CRIMSON_RAY_STATS,
		RUBBER_MAN_STATS,
		DARK_WITCH_STATS,
		CRAZY_DINO_STATS,
		POISON_LADY_STATS,
		ROCKET_MACHINE_STATS,
		ALIEN_STATS,
		BEAST_STATS,
		WHITE_BEAST_STATS,
		FANG_STATS,
		BLACK_FANG_STATS,
		ELECTRIC_STATS,
		RADIATION_STATS,
		HYDRO_STATS,
		SAND_STATS,
		TROOPER_STATS,
		GUNNER_STATS,
		GIANT_STATS,
		FLAME_THROWER_STATS,
		ICE_THROWER_STATS,
		POISON_THROWER_STATS,
		HEALTH_GENERATOR_STATS,
		POWER_GENERATOR_STATS,
		SHIELD_GENERATOR_STATS,
		DESTROYER_STATS,
		DROID_STATS,
		TANK_STATS,
		BOSS_ALIEN_STATS,
		BOSS_GENERAL_STATS,
		BOSS_GOLEM_STATS,
	}
	/// <summary>
	/// Private so the only instance is the one the nested holder creates. Each Add must follow the
	/// rowIds order. The first argument repeats the row's enum name, and the other two become the
	/// row's Stat and NormalAttack values.
	/// </summary>
	private StatUpgradeLibrary()
	{ 
		Rows.Add( new StatUpgradeLibraryRow( "IRON_TITAN_STATS", "IRON_TITAN_STAT", "IRON_TITAN_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "HOT_FIRE_STATS", "HOT_FIRE_STAT", "HOT_FIRE_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "FROZEN_ICE_STATS", "FROZEN_ICE_STAT", "FROZEN_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "SONIC_WAVE_STATS", "SONIC_WAVE_STAT", "SONIC_WAVE_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "SHADOW_BLADE_STATS", "SHADOW_BLADE_STAT", "SHADOW_BLADE_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "DRAGON_EYE_STATS", "DRAGON_EYE_STAT", "DRAGON_EYE_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "CRIMSON_RAY_STATS", "CRIMSON_RAY_STAT", "CRIMSON_RAY_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "RUBBER_MAN_STATS", "RUBBER_MAN_STAT", "RUBBER_MAN_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "DARK_WITCH_STATS", "DARK_WITCH_STAT", "DARK_WITCH_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "CRAZY_DINO_STATS", "CRAZY_DINO_STAT", "CRAZY_DINO_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "POISON_LADY_STATS", "POISON_LADY_STAT", "POISON_LADY_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "ROCKET_MACHINE_STATS", "ROCKET_MACHINE_STAT", "ROCKET_MACHINE_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "ALIEN_STATS", "ALIEN_STAT", "ALIEN_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "BEAST_STATS", "BEAST_STAT", "BEAST_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "WHITE_BEAST_STATS", "WHITE_BEAST_STAT", "WHITE_BEAST_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "FANG_STATS", "FANG_STAT", "FANG_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "BLACK_FANG_STATS", "BLACK_FANG_STAT", "BLACK_FANG_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "ELECTRIC_STATS", "ELECTRIC_STAT", "ELECTRIC_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "RADIATION_STATS", "RADIATION_STAT", "RADIATION_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "HYDRO_STATS", "HYDRO_STAT", "HYDRO_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "SAND_STATS", "SAND_STAT", "SAND_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "TROOPER_STATS", "TROOPER_STAT", "TROOPER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "GUNNER_STATS", "GUNNER_STAT", "GUNNER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "GIANT_STATS", "GIANT_STAT", "GIANT_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "FLAME_THROWER_STATS", "FLAME_THROWER_STAT", "FLAME_THROWER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "ICE_THROWER_STATS", "ICE_THROWER_STAT", "ICE_THROWER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "POISON_THROWER_STATS", "POISON_THROWER_STAT", "POISON_THROWER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "HEALTH_GENERATOR_STATS", "HEALTH_GENERATOR_STAT", "HEALTH_GENERATOR_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "POWER_GENERATOR_STATS", "POWER_GENERATOR_STAT", "POWER_GENERATOR_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "SHIELD_GENERATOR_STATS", "SHIELD_GENERATOR_STAT", "SHIELD_GENERATOR_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "DESTROYER_STATS", "DESTROYER_STAT", "DESTROYER_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "DROID_STATS", "DROID_STAT", "DROID_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "TANK_STATS", "TANK_STAT", "TANK_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "BOSS_ALIEN_STATS", "BOSS_ALIEN_STAT", "BOSS_ALIEN_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "BOSS_GENERAL_STATS", "BOSS_GENERAL_STAT", "BOSS_GENERAL_NORMAL_ATTACK" ) );
		Rows.Add( new StatUpgradeLibraryRow( "BOSS_GOLEM_STATS", "BOSS_GOLEM_STAT", "BOSS_GOLEM_NORMAL_ATTACK" ) );
	}
	
	/// <summary>
	/// The first access creates the table, and every later call returns that same object.
	/// </summary>
	public static StatUpgradeLibrary Instance
	{
		get { 
			return NestedStatUpgradeLibrary.instance;
		}
	}
	
	/// <summary>
	/// Parses the name case-sensitively into rowIds and indexes Rows with it, returning the row
	/// through the generic row interface. Enum.Parse also accepts a numeric string, so "1" yields
	/// the HOT_FIRE_STATS row. An unknown name, null, or a number past 35 raises an
	/// ArgumentException or a subclass of it. That exception is caught, the error is logged and
	/// null is returned.
	/// </summary>
	public IGoogle2uRow GetGenRow( string in_RowString )
	{
		IGoogle2uRow row = null;
		try {
			row = Rows[ ( int ) Enum.Parse(typeof(rowIds), in_RowString) ];
		}
		catch( ArgumentException aex )
		{
			Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		}
		return row;
	}
	
	/// <summary>
	/// Casts the enum to its ordinal and returns that list entry through the generic row interface;
	/// for example SAND_STATS (20) gives Rows[20].
	/// </summary>
	public IGoogle2uRow GetGenRow( rowIds in_RowID )
	{
		IGoogle2uRow row = null;
		try {
			row = Rows[ ( int ) in_RowID ];
		}
		catch( KeyNotFoundException knfEx )
		{
			Debug.LogError( in_RowID + " not found: " + knfEx.Message );
		}
		return row;
	}
	
	
	/// <summary>
	/// Same index lookup as the enum form of GetGenRow, but typed as StatUpgradeLibraryRow so
	/// callers can read _Stat and _NormalAttack directly.
	/// </summary>
	public StatUpgradeLibraryRow GetRow( rowIds in_RowID )
	{
		StatUpgradeLibraryRow row = null;
		try {
			row = Rows[ ( int ) in_RowID ];
		}
		catch( KeyNotFoundException knfEx )
		{
			Debug.LogError( in_RowID + " not found: " + knfEx.Message );
		}
		return row;
	}

	/// <summary>
	/// Typed counterpart of the string GetGenRow, with the same parse, the same catch and null on
	/// failure. A value such as HOT_FIRE_STATS, which SuperheroLibrary stores in its rows' _Stats,
	/// parses here to index 1.
	/// </summary>
	public StatUpgradeLibraryRow GetRow( string in_RowString )
	{
		StatUpgradeLibraryRow row = null;
		try {
			row = Rows[ ( int ) Enum.Parse(typeof(rowIds), in_RowString) ];
		}
		catch( ArgumentException aex )
		{
			Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		}
		return row;
	}
	
	/// <summary>
	/// Holder for the single table; because it has an explicit static constructor, its field
	/// initializer runs at the first touch of instance, that is on the first Instance call.
	/// </summary>
	class NestedStatUpgradeLibrary
	{
		// Explicit static constructor to tell C# compiler
		// not to mark type as beforefieldinit
		static NestedStatUpgradeLibrary()
		{
		}
		
		/// <summary>
		/// Static initialization runs once per type, so the table is built a single time even if
		/// several threads reach Instance together.
		/// </summary>
		internal static readonly StatUpgradeLibrary instance = new StatUpgradeLibrary();
	}
}
}
