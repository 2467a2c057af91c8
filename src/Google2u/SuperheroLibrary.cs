/*
 * Holds the fixed table of 12 hero rows, built once by a private constructor and reached through
 * the lazily created singleton Instance. Each row's values arrive as strings, and
 * SuperheroLibraryRow converts them. Lookups cast the rowIds value, or a name parsed into it, to
 * int and index Rows, so the enum, rowNames and the Add calls must stay in one order. A row's
 * Stats value names a StatUpgradeLibrary row, but that enum lists the heroes in a different order,
 * so the two enums' ordinals are not interchangeable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u {
public sealed class  SuperheroLibrary : IGoogle2uDB {
	/// <summary>
	/// Entry i names rowIds value i and Rows[i]; here HOT_FIRE comes before IRON_TITAN, the reverse
	/// of StatUpgradeLibrary.
	/// </summary>
	public string[] rowNames = new string[] {"HOT_FIRE","IRON_TITAN","FROZEN_ICE","SONIC_WAVE","SHADOW_BLADE","DRAGON_EYE","CRIMSON_RAY","RUBBER_MAN","DARK_WITCH","CRAZY_DINO","POISON_LADY","ROCKET_MACHINE"};
	public List<SuperheroLibraryRow> Rows = new List<SuperheroLibraryRow>();
	/// <summary>
	/// Default ordinals 0 to 11 are the list indexes; for example SONIC_WAVE is 3 and reads
	/// Rows[3].
	/// </summary>
	public enum rowIds
	{
		HOT_FIRE,
		IRON_TITAN,
		FROZEN_ICE,
		SONIC_WAVE,
		SHADOW_BLADE,
		DRAGON_EYE,
		CRIMSON_RAY,
		RUBBER_MAN,
		DARK_WITCH,
		CRAZY_DINO,
		POISON_LADY,
		ROCKET_MACHINE,
	}
	/// <summary>
	/// Arguments follow the row constructor's order: id, name, prefab name, stats key, active and
	/// passive skill keys, max stat level, max skill level, cost, premium flag, unlock level,
	/// unlock coin, unlock gem, ability description and hero type. Numbers and the flag are given
	/// as text and parsed as each row is built, so a malformed value logs an error and leaves that
	/// field at 0 or false.
	/// </summary>
	private SuperheroLibrary()
	{ 
		Rows.Add( new SuperheroLibraryRow( "HOT_FIRE", "Hot Fire", "HotFire", "HOT_FIRE_STATS", "HOT_FIRE_ACTIVE_SKILLS", "HOT_FIRE_PASSIVE_SKILLS", "3", "3", "4", "FALSE", "1", "0", "0", "Fire shoot enemies in fast pace", "SHOOTER" ) );
		Rows.Add( new SuperheroLibraryRow( "IRON_TITAN", "Iron Titan", "IronTitan", "IRON_TITAN_STATS", "IRON_TITAN_ACTIVE_SKILLS", "IRON_TITAN_PASSIVE_SKILLS", "3", "3", "3", "FALSE", "1", "0", "0", "Chance to stun enemies", "BLOCKER" ) );
		Rows.Add( new SuperheroLibraryRow( "FROZEN_ICE", "Frozen Ice", "FrozenIce", "FROZEN_ICE_STATS", "FORZEN_ICE_ACTIVE_SKILLS", "FROZEN_ICE_PASSIVE_SKILLS", "3", "3", "10", "FALSE", "2", "100", "1", "Slow down enemies", "SUPPORTER" ) );
		Rows.Add( new SuperheroLibraryRow( "SONIC_WAVE", "Sonic Wave", "SonicWave", "SONIC_WAVE_STATS", "SONIC_WAVE_ACTIVE_SKILLS", "SONIC_WAVE_PASSIVE_SKILLS", "3", "3", "12", "FALSE", "4", "300", "2", "Mass area attack", "SHOOTER" ) );
		Rows.Add( new SuperheroLibraryRow( "SHADOW_BLADE", "Shadow Blade", "ShadowBlade", "SHADOW_BLADE_STATS", "SHADOW_BLADE_ACTIVE_SKILLS", "SHADOW_BLADE_PASSIVE_SKILLS", "3", "3", "8", "FALSE", "6", "800", "10", "Bleeding", "BLOCKER" ) );
		Rows.Add( new SuperheroLibraryRow( "DRAGON_EYE", "Dragon Eye", "DragonEye", "DRAGON_EYE_STATS", "DRAGON_EYE_ACTIVE_SKILLS", "DRAGON_EYE_PASSIVE_SKILLS", "3", "3", "20", "FALSE", "7", "1600", "20", "Buff team hero skill power", "SUPPORTER" ) );
		Rows.Add( new SuperheroLibraryRow( "CRIMSON_RAY", "Crimson Ray", "CrimsonRay", "CRIMSON_RAY_STATS", "CRIMSON_RAY_ACTIVE_SKILLS", "CRIMSON_RAY_PASSIVE_SKILLS", "3", "3", "24", "FALSE", "9", "3200", "25", "High range of attack area", "SUPPORTER" ) );
		Rows.Add( new SuperheroLibraryRow( "RUBBER_MAN", "Rubber Man", "RubberMan", "RUBBER_MAN_STATS", "RUBBER_MAN_ACTIVE_SKILLS", "RUBBER_MAN_PASSIVE_SKILLS", "3", "3", "13", "FALSE", "11", "4600", "30", "Chance to cause dizzy", "BLOCKER" ) );
		Rows.Add( new SuperheroLibraryRow( "DARK_WITCH", "Dark Witch", "DarkWitch", "DARK_WITCH_STATS", "DARK_WITCH_ACTIVE_SKILLS", "DARK_WITCH_PASSIVE_SKILLS", "3", "3", "35", "FALSE", "12", "6200", "35", "Chance to cause fear", "SUPPORTER" ) );
		Rows.Add( new SuperheroLibraryRow( "CRAZY_DINO", "Crazy Dino", "CrazyDino", "CRAZY_DINO_STATS", "CRAZY_DINO_ACTIVE_SKILLS", "CRAZY_DINO_PASSIVE_SKILLS", "3", "3", "18", "FALSE", "13", "7800", "40", "Chances to cause bleed", "BLOCKER" ) );
		Rows.Add( new SuperheroLibraryRow( "POISON_LADY", "Poison Lady", "PoisonLady", "POISON_LADY_STATS", "POISON_LADY_ACTIVE_SKILLS", "POISON_LADY_PASSIVE_SKILLS", "3", "3", "50", "FALSE", "14", "9600", "45", "Poison", "SUPPORTER" ) );
		Rows.Add( new SuperheroLibraryRow( "ROCKET_MACHINE", "Rocket Machine", "RocketMachine", "ROCKET_MACHINE_STATS", "ROCKET_MACHINE_ACTIVE_SKILLS", "ROCKET_MACHINE_PASSIVE_SKILLS", "3", "3", "60", "FALSE", "15", "12000", "50", "Fire multiple bullet attack villain at the same time", "SHOOTER" ) );
	}
	
	/// <summary>
	/// The first access creates the table, and later calls return the same object.
	/// </summary>
	public static SuperheroLibrary Instance
	{
		get { 
			return NestedSuperheroLibrary.instance;
		}
	}
	
	/// <summary>
	/// Parses the name case-sensitively into rowIds, then looks up that index; numeric strings
	/// parse too, so "0" gives HOT_FIRE. Any ArgumentException, whether from an unknown name, null
	/// or an index past 11, is caught and logged, and the method returns null.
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
	/// Returns Rows at the enum's ordinal through the generic row interface.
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
	/// Typed form of the enum lookup, exposing parsed fields such as _Cost and _UnlockLevel.
	/// </summary>
	public SuperheroLibraryRow GetRow( rowIds in_RowID )
	{
		SuperheroLibraryRow row = null;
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
	/// Typed form of the string lookup, with the same parse, catch, log and null result.
	/// </summary>
	public SuperheroLibraryRow GetRow( string in_RowString )
	{
		SuperheroLibraryRow row = null;
		try {
			row = Rows[ ( int ) Enum.Parse(typeof(rowIds), in_RowString) ];
		}
		catch( ArgumentException aex )
		{
			Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		}
		return row;
	}
	
	class NestedSuperheroLibrary
	{
		// Explicit static constructor to tell C# compiler
		// not to mark type as beforefieldinit
		static NestedSuperheroLibrary()
		{
		}
		
		/// <summary>
		/// Built once by the runtime's static initialization, on the first use of Instance.
		/// </summary>
		internal static readonly SuperheroLibrary instance = new SuperheroLibrary();
	}
}
}
