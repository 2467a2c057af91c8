/*
 * Holds a fixed, in-code table of skill types behind a single lazily built instance, with each row
 * pairing a display name and a prefab name. Rows is filled in rowIds order, and each lookup
 * converts an enum value or its exact name into an integer position in Rows.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Google2u
{

	/// <summary>
	/// Row with two trimmed string columns, Name at position 0 and PrefabName at position 1.
	/// </summary>
	[Serializable]
	public class SkillTypeRow : IGoogle2uRow
	{

		public string _Name;
		public string _PrefabName;
		
		
		public SkillTypeRow(
				string __GOOGLEFU_ID
			, 	string __Name
			, 	string __PrefabName
		)
		{
			// Both arguments are trimmed, so neither may be null.
			this._Name = __Name.Trim();
			this._PrefabName = __PrefabName.Trim();
		}
		
		public int Length { get { return 2; } }
		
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
			// Indexes other than 0 and 1 return an empty string.
			switch(index)
			{
				case 0:
				result = this._Name.ToString();
				break;
				case 1:
				result = this._PrefabName.ToString();
				break;
			}
			return result;
		}

		
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			// Column names match case-sensitively, and unknown names give an empty string.
			switch(colID)
			{
				case "Name":
				result = this._Name.ToString();
				break;
				case "PrefabName":
				result = this._PrefabName.ToString();
				break;
			}
			return result;
		}
		
		
		
		public override string ToString()
		{
			// For the RAY row this yields "{Name : Ray} {PrefabName : Skill-Ray} ", trailing space
			// included.
			string result=string.Empty;
			result += "{Name : "+ this._Name.ToString() +"} ";
			result += "{PrefabName : "+ this._PrefabName.ToString() +"} ";
			return result;
		}
	}
	
	
	
	
	
	/// Main database generated code
	public sealed class SkillType : IGoogle2uDB
	{
		public enum rowIds
		{
			/// None [None] [None]
			NONE,
			/// Instant [Instant] [Skill-Instant]
			INSTANT,
			/// Projectile [Projectile] [Skill-Projectile]
			PROJECTILE,
			/// Ring [Ring] [Skill-Ring]
			RING,
			/// Clockwise Projectile [Clockwise Projectile] [Skill-ClockwiseProjectile]
			CLOCKWISE_PROJECTILE,
			/// Ring Projectile [Ring Projectile] [Skill-RingProjectile]
			RING_PROJECTILE,
			/// Ray [Ray] [Skill-Ray]
			RAY,
			/// Instant Jump [Instant Jump] [Skill-InstantJump]
			INSTANT_JUMP,
			/// Spray [Spray] [Skill-Spray]
			SPRAY,
		}
		
		/// <summary>
		/// Kept in rowIds order, so an enum value's integer indexes its own name.
		/// </summary>
		public string[] rowNames = new string[] 
		{
			"NONE",
			"INSTANT",
			"PROJECTILE",
			"RING",
			"CLOCKWISE_PROJECTILE",
			"RING_PROJECTILE",
			"RAY",
			"INSTANT_JUMP",
			"SPRAY",
		};
		/// <summary>
		/// We use it to access all the data for the game.
		/// </summary>
		public static SkillType Instance { get { return Nested.instance; } }

		private class Nested
		{
			/// <summary>
			/// The empty static constructor delays building the instance until Instance is first
			/// read, and the runtime runs that initialization once across threads.
			/// </summary>
			static Nested() {}
			internal static readonly SkillType instance = new SkillType();
		}

		public List<SkillTypeRow> Rows = new List<SkillTypeRow>();
		
		/// <summary>
		/// Add order is the lookup key: RING is enum value 3, so GetRow(rowIds.RING) returns the
		/// fourth row added here.
		/// </summary>
		private SkillType()
		{
			Rows.Add(new SkillTypeRow("NONE", "None", "None"));
			Rows.Add(new SkillTypeRow("INSTANT", "Instant", "Skill-Instant"));
			Rows.Add(new SkillTypeRow("PROJECTILE", "Projectile", "Skill-Projectile"));
			Rows.Add(new SkillTypeRow("RING", "Ring", "Skill-Ring"));
			Rows.Add(new SkillTypeRow("CLOCKWISE_PROJECTILE", "Clockwise Projectile", "Skill-ClockwiseProjectile"));
			Rows.Add(new SkillTypeRow("RING_PROJECTILE", "Ring Projectile", "Skill-RingProjectile"));
			Rows.Add(new SkillTypeRow("RAY", "Ray", "Skill-Ray"));
			Rows.Add(new SkillTypeRow("INSTANT_JUMP", "Instant Jump", "Skill-InstantJump"));
			Rows.Add(new SkillTypeRow("SPRAY", "Spray", "Skill-Spray"));
		}
		
		public IGoogle2uRow GetGenRow( string in_RowString)
		{
			IGoogle2uRow temprow = null;
			try
			{
				// "RING_PROJECTILE" parses to 5 and returns Rows[5]. A lower-case, null or unknown
				// name, or a numeric string past 8, ends in an ArgumentException-derived exception
				// that is logged, leaving null as the result.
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

		public SkillTypeRow GetRow( rowIds in_RowID)
		{
			SkillTypeRow temprow = null;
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
		
		public SkillTypeRow GetRow( string in_RowString)
		{
			SkillTypeRow temprow = null;
			try
			{
				// Same parsing path as GetGenRow(string), typed to the concrete row.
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
