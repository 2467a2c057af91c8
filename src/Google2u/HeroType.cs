/*
 * Holds a fixed three-row table built in code and reached through a single lazily created
 * instance. The private constructor adds rows in rowIds order, because every lookup casts the enum
 * to int and uses it as a list position, so SHOOTER reads Rows[0] and BLOCKER Rows[2]. Name
 * lookups first run a case-sensitive Enum.Parse, and an unknown or null name is logged and yields
 * null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	public sealed class HeroType : IGoogle2uDB
	{
		public string[] rowNames = new string[]{"SHOOTER", "SUPPORTER", "BLOCKER"};
		public List<HeroTypeRow> Rows = new List<HeroTypeRow>();
		/// <summary>
		/// Row order here must follow rowIds; inserting a row out of place shifts every later id
		/// onto the wrong entry.
		/// </summary>
		private HeroType()
		{
			this.Rows.Add(new HeroTypeRow("SHOOTER", "Shooter"));
			this.Rows.Add(new HeroTypeRow("SUPPORTER", "Supporter"));
			this.Rows.Add(new HeroTypeRow("BLOCKER", "Blocker"));
		}
		public static HeroType Instance
		{
			get
			{
				return NestedHeroType.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(HeroType.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
		public IGoogle2uRow GetGenRow(HeroType.rowIds in_RowID)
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
		public HeroTypeRow GetRow(HeroType.rowIds in_RowID)
		{
			HeroTypeRow result = null;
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

		public HeroTypeRow GetRow(string in_RowString)
		{
			HeroTypeRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(HeroType.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		/// <summary>
		/// Its static constructor runs once, on the first read of Instance, so the table is built
		/// only when first needed.
		/// </summary>
		private class NestedHeroType
		{
			internal static readonly HeroType instance;
			public NestedHeroType()
			{
			}
			static NestedHeroType()
			{
				HeroType.NestedHeroType.instance = new HeroType();
			}
		}
		public enum rowIds
		{
			SHOOTER,
			SUPPORTER,
			BLOCKER
		}
	}

}
