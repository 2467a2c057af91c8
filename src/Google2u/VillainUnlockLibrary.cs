/*
 * Maps each of 45 level-and-difficulty keys to a list of villain IDs, built once in code from
 * pipe-separated cells. The row constructor splits and trims each cell into _Villain_ID, and
 * VillainUnlockLibrary keeps the rows in Rows in the same order as rowIds and rowNames. Lookups
 * convert a rowIds value, or a string parsed into one, into a list index. Every ID filled in here
 * is a member name of VillainLibrary.rowIds, so each can be passed to
 * VillainLibrary.GetRow(string).
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Google2u
{
	//Provides immutable data connected to VillainUnlockLibrary.csv Data row from a Google2u project.
	[Serializable]
	public class VillainUnlockLibraryRow : IGoogle2uRow
	{
		/// <summary>
		/// Holds one entry per pipe-separated ID. An empty cell leaves the list empty instead of
		/// holding a blank entry.
		/// </summary>
		public List<String> _Villain_ID = new List<String>();
		/// <summary>
		/// The cell "A | B" splits on '|' into "A " and " B", which are trimmed to "A" and "B".
		/// Empty pieces, such as the one from "A||B", are dropped. The first argument is the row
		/// key and is not stored, and a null cell would fail at Split.
		/// </summary>
		public VillainUnlockLibraryRow (string __GOOGLEFU_ID, string __Villain_ID)
		{
			string[] _Villain_ID_split = __Villain_ID.Split("|".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < _Villain_ID_split.Length; i++)
			{
				_Villain_ID.Add(_Villain_ID_split[i].Trim());
			}
		}
		
		/// <summary>
		/// There is a single column, so only index 0 or the header "Villain_ID" returns anything,
		/// and any other value gives string.Empty.
		/// </summary>
		public int Length { get { return 1; } }
		public string this [ int i ] { get { return GetStringDataByIndex(i); } }
		public string GetStringDataByIndex (int index)
		{
			string str = string.Empty;
			switch (index) {
			case 0:
				// List<String> does not override ToString, so this yields the list's type name,
				// not the IDs. Read _Villain_ID directly to get the values.
				str = _Villain_ID.ToString();
				break;
			}
			return str;
		}
		public string GetStringData (string colID)
		{
			string str = string.Empty;
			switch (colID) {
			case "Villain_ID":
				str = _Villain_ID.ToString();
				break;
			}
			return str;
		}
		/// <summary>
		/// The list is formatted the same way here, so the braces wrap the list's type name and not
		/// its entries.
		/// </summary>
		public override string ToString ()
		{
			string str = string.Empty;
			str += "{Villain_ID : " + _Villain_ID.ToString() + "} ";
			return str;
		}
	}
	//Project Google2u - accessor class for VillainUnlockLibrary.csv
	public sealed class VillainUnlockLibrary : IGoogle2uDB
	{
		/// <summary>
		/// Keys in table order, three difficulties for each level from 1 to 15, so index i names
		/// Rows[i] and rowIds value i.
		/// </summary>
		public string[] rowNames = {"LEVEL_1_EASY","LEVEL_1_NORMAL","LEVEL_1_HARD","LEVEL_2_EASY","LEVEL_2_NORMAL","LEVEL_2_HARD","LEVEL_3_EASY","LEVEL_3_NORMAL","LEVEL_3_HARD","LEVEL_4_EASY","LEVEL_4_NORMAL","LEVEL_4_HARD","LEVEL_5_EASY","LEVEL_5_NORMAL","LEVEL_5_HARD","LEVEL_6_EASY","LEVEL_6_NORMAL","LEVEL_6_HARD","LEVEL_7_EASY","LEVEL_7_NORMAL","LEVEL_7_HARD","LEVEL_8_EASY","LEVEL_8_NORMAL","LEVEL_8_HARD","LEVEL_9_EASY","LEVEL_9_NORMAL","LEVEL_9_HARD","LEVEL_10_EASY","LEVEL_10_NORMAL","LEVEL_10_HARD","LEVEL_11_EASY","LEVEL_11_NORMAL","LEVEL_11_HARD","LEVEL_12_EASY","LEVEL_12_NORMAL","LEVEL_12_HARD","LEVEL_13_EASY","LEVEL_13_NORMAL","LEVEL_13_HARD","LEVEL_14_EASY","LEVEL_14_NORMAL","LEVEL_14_HARD","LEVEL_15_EASY","LEVEL_15_NORMAL","LEVEL_15_HARD"};
		public List<VillainUnlockLibraryRow> Rows = new List<VillainUnlockLibraryRow>();
		/// <summary>
		/// Rows LEVEL_1_EASY through LEVEL_8_HARD each list one villain, and together they cover
		/// all 24 VillainLibrary entries once. The remaining rows pass string.Empty and so hold
		/// empty lists.
		/// </summary>
		private VillainUnlockLibrary()
		{
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_1_EASY", "BEAST"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_1_NORMAL", "WHITE_BEAST"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_1_HARD", "FANG"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_2_EASY", "BLACK_FANG"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_2_NORMAL", "ELECTRIC"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_2_HARD", "RADIATION"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_3_EASY", "HYDRO"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_3_NORMAL", "SAND"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_3_HARD", "TROOPER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_4_EASY", "GUNNER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_4_NORMAL", "GIANT"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_4_HARD", "FLAME_THROWER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_5_EASY", "ICE_THROWER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_5_NORMAL", "POISON_THROWER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_5_HARD", "HEALTH_GENERATOR"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_6_EASY", "POWER_GENERATOR"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_6_NORMAL", "SHIELD_GENERATOR"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_6_HARD", "DESTROYER"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_7_EASY", "DROID"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_7_NORMAL", "TANK"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_7_HARD", "BOSS_ALIEN"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_8_EASY", "BOSS_GENERAL"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_8_NORMAL", "BOSS_GOLEM"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_8_HARD", "ALIEN"));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_9_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_9_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_9_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_10_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_10_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_10_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_11_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_11_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_11_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_12_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_12_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_12_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_13_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_13_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_13_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_14_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_14_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_14_HARD", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_15_EASY", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_15_NORMAL", string.Empty));
			Rows.Add (new VillainUnlockLibraryRow ("LEVEL_15_HARD", string.Empty));
		}
		/// <summary>
		/// A member's position is its index into Rows. For example, LEVEL_2_NORMAL is 4, the fifth
		/// row added, which lists ELECTRIC.
		/// </summary>
		public enum rowIds {
			LEVEL_1_EASY,LEVEL_1_NORMAL,LEVEL_1_HARD,LEVEL_2_EASY,LEVEL_2_NORMAL,LEVEL_2_HARD,LEVEL_3_EASY,LEVEL_3_NORMAL,LEVEL_3_HARD,LEVEL_4_EASY,LEVEL_4_NORMAL,LEVEL_4_HARD,LEVEL_5_EASY,LEVEL_5_NORMAL,LEVEL_5_HARD,LEVEL_6_EASY,LEVEL_6_NORMAL,LEVEL_6_HARD,LEVEL_7_EASY,LEVEL_7_NORMAL,LEVEL_7_HARD,LEVEL_8_EASY,LEVEL_8_NORMAL,LEVEL_8_HARD,LEVEL_9_EASY,LEVEL_9_NORMAL,LEVEL_9_HARD,LEVEL_10_EASY,LEVEL_10_NORMAL,LEVEL_10_HARD,LEVEL_11_EASY,LEVEL_11_NORMAL,LEVEL_11_HARD,LEVEL_12_EASY,LEVEL_12_NORMAL,LEVEL_12_HARD,LEVEL_13_EASY,LEVEL_13_NORMAL,LEVEL_13_HARD,LEVEL_14_EASY,LEVEL_14_NORMAL,LEVEL_14_HARD,LEVEL_15_EASY,LEVEL_15_NORMAL,LEVEL_15_HARD		};
		public static VillainUnlockLibrary Instance { get { return NestedVillainUnlockLibrary.instance; } }
		/// <summary>
		/// The nested class's static field is created when Instance is first read, and the CLR runs
		/// that initializer once, so all callers share one instance.
		/// </summary>
		private class NestedVillainUnlockLibrary { static NestedVillainUnlockLibrary () {} internal static readonly VillainUnlockLibrary instance = new VillainUnlockLibrary();}
		
		/// <summary>
		/// Parses the case-sensitive key with Enum.Parse and indexes Rows. An unknown or null key
		/// is logged and returns null.
		/// </summary>
		public Google2u.IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow tempVillainUnlockLibraryRow = null;
			try
			{
				tempVillainUnlockLibraryRow = this.Rows[((int)(Enum.Parse( typeof(rowIds), in_RowString )))];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError("" + in_RowString + " is not a member of the rowIds enumeration.");
			}
			return tempVillainUnlockLibraryRow;
		}
		
		/// <summary>
		/// The enum value cast to int is used directly as the list index.
		/// </summary>
		public Google2u.IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow tempVillainUnlockLibraryRow = null;
			try
			{
				tempVillainUnlockLibraryRow = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return tempVillainUnlockLibraryRow;
		}
		
		/// <summary>
		/// Typed variant that returns VillainUnlockLibraryRow, so _Villain_ID can be read without a
		/// cast.
		/// </summary>
		public Google2u.VillainUnlockLibraryRow GetRow(rowIds in_RowID)
		{
			VillainUnlockLibraryRow tempVillainUnlockLibraryRow = null;
			try
			{
				tempVillainUnlockLibraryRow = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message);
			}
			return tempVillainUnlockLibraryRow;
		}
		
		/// <summary>
		/// String form of the typed lookup. A key that is not a rowIds member is logged and returns
		/// null.
		/// </summary>
		public Google2u.VillainUnlockLibraryRow GetRow(string in_RowString)
		{
			VillainUnlockLibraryRow tempVillainUnlockLibraryRow = null;
			try
			{
				tempVillainUnlockLibraryRow = this.Rows[((int)(Enum.Parse( typeof(rowIds), in_RowString )))];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError("" + in_RowString + " is not a member of the rowIds enumeration.");
			}
			return tempVillainUnlockLibraryRow;
		}
	}
}
