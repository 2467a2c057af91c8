/*
 * Defines startup settings for each level and difficulty as typed rows, plus a singleton table
 * that builds all 45 rows from string literals. Each row constructor converts its numeric texts
 * with int.TryParse, logging the error and leaving the field at 0 when a text fails, and trims the
 * reward text. The table keeps rows in a list whose order matches the rowIds enum, so a lookup
 * casts the id to int and indexes the list, and name lookups parse the text to rowIds first. Rows
 * also expose their four values as strings, by position or by column name, for generic callers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// One row of level settings: three columns are parsed to int and one is kept as trimmed text,
	/// in this indexed order: StartupHeropoints, StartupShields, Reward,
	/// RewardForManualSpawnNextWave.
	/// </summary>
	[Serializable]
	public class LevelConfigurationLibraryRow : IGoogle2uRow
	{
		public int _StartupHeropoints;
		public int _StartupShields;
		public string _Reward;
		public int _RewardForManualSpawnNextWave;
		/// <summary>
		/// Each numeric argument goes through int.TryParse; on failure, such as "abc" or an empty
		/// string, the error is logged and the field keeps its default 0 instead of throwing, so a
		/// bad cell still yields a row. __Reward must not be null because Trim is called on it
		/// directly.
		/// </summary>
		public LevelConfigurationLibraryRow(string __GOOGLEFU_ID, string __StartupHeropoints, string __StartupShields, string __Reward, string __RewardForManualSpawnNextWave)
		{
			int _StartupHeropointsTmp;
	        if (int.TryParse(__StartupHeropoints, out _StartupHeropointsTmp))
	        {
	            this._StartupHeropoints = _StartupHeropointsTmp;
	        }
	        else
	        {
	        	Debug.LogError("Failed To Convert _StartupHeropoints string: " + __StartupHeropoints + " to int");
	        }
			int _StartupShieldsTmp;
	        if (int.TryParse(__StartupShields, out _StartupShieldsTmp))
	        {
	            this._StartupShields = _StartupShieldsTmp;
	        }
	        else
	        {
	        	Debug.LogError("Failed To Convert _StartupShields string: " + __StartupShields + " to int");
	        }
            this._Reward = __Reward.Trim();
			int _RewardForManualSpawnNextWaveTmp;
	        if (int.TryParse(__RewardForManualSpawnNextWave, out _RewardForManualSpawnNextWaveTmp))
	        {
	            this._RewardForManualSpawnNextWave = _RewardForManualSpawnNextWaveTmp;
	        }
	        else
	        {
	        	Debug.LogError("Failed To Convert _RewardForManualSpawnNextWave string: " + __RewardForManualSpawnNextWave + " to int");
	        }
		}

		/// <summary>
		/// Matches the four positions 0 to 3 that GetStringDataByIndex handles.
		/// </summary>
		public int Length
		{
			get { return 4; }
		}

		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}
		private static Dictionary<string, int> PropertyToFieldMap;
		/// <summary>
		/// Any index outside 0 to 3, including negatives, falls through the switch and returns an
		/// empty string rather than throwing. Integers are turned back into text, so a row built
		/// from "15" gives "15" at index 0.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string val = string.Empty;
            switch (index)
            {
				case 0:
					val = _StartupHeropoints.ToString();
					break;
				case 1:
					val = _StartupShields.ToString();
					break;
				case 2:
					val = _Reward.ToString();
					break;
				case 3:
					val = _RewardForManualSpawnNextWave.ToString();
					break;
            }
			return val;
		}
		/// <summary>
		/// Column names are written without the field's leading underscore, and the match is exact
		/// and case-sensitive, so "reward" or "_Reward" returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string val = string.Empty;
            switch (colID)
            {
				case "StartupHeropoints":
					val = _StartupHeropoints.ToString();
					break;
				case "StartupShields":
					val = _StartupShields.ToString();
					break;
				case "Reward":
					val = _Reward.ToString();
					break;
				case "RewardForManualSpawnNextWave":
					val = _RewardForManualSpawnNextWave.ToString();
					break;
            }
			return val;

		}
		/// <summary>
		/// Produces one brace-wrapped pair per column, each followed by a space; the first row
		/// gives "{StartupHeropoints : 15} {StartupShields : 10} {Reward : REWARD_1_EASY}
		/// {RewardForManualSpawnNextWave : 5} ".
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result += "{StartupHeropoints : " + _StartupHeropoints.ToString() + "} ";
			result += "{StartupShields : " + _StartupShields.ToString() + "} ";
			result += "{Reward : " + _Reward.ToString() + "} ";
			result += "{RewardForManualSpawnNextWave : " + _RewardForManualSpawnNextWave.ToString() + "} ";
			return result;
		}
	}

	public sealed class LevelConfigurationLibrary : IGoogle2uDB
	{
		/// <summary>
		/// Same 45 names as rowIds, in the same order; the lookup methods below go through the enum
		/// rather than this array.
		/// </summary>
		public string[] rowNames = new string[]{"LEVEL_1_EASY", "LEVEL_1_NORMAL", "LEVEL_1_HARD", "LEVEL_2_EASY", "LEVEL_2_NORMAL", "LEVEL_2_HARD", "LEVEL_3_EASY", "LEVEL_3_NORMAL", "LEVEL_3_HARD", "LEVEL_4_EASY", "LEVEL_4_NORMAL", "LEVEL_4_HARD", "LEVEL_5_EASY", "LEVEL_5_NORMAL", "LEVEL_5_HARD", "LEVEL_6_EASY", "LEVEL_6_NORMAL", "LEVEL_6_HARD", "LEVEL_7_EASY", "LEVEL_7_NORMAL", "LEVEL_7_HARD", "LEVEL_8_EASY", "LEVEL_8_NORMAL", "LEVEL_8_HARD", "LEVEL_9_EASY", "LEVEL_9_NORMAL", "LEVEL_9_HARD", "LEVEL_10_EASY", "LEVEL_10_NORMAL", "LEVEL_10_HARD", "LEVEL_11_EASY", "LEVEL_11_NORMAL", "LEVEL_11_HARD", "LEVEL_12_EASY", "LEVEL_12_NORMAL", "LEVEL_12_HARD", "LEVEL_13_EASY", "LEVEL_13_NORMAL", "LEVEL_13_HARD", "LEVEL_14_EASY", "LEVEL_14_NORMAL", "LEVEL_14_HARD", "LEVEL_15_EASY", "LEVEL_15_NORMAL", "LEVEL_15_HARD"};
		public List<LevelConfigurationLibraryRow> Rows = new List<LevelConfigurationLibraryRow>();
		/// <summary>
		/// Rows are added in rowIds order, three difficulties per level, so level n with difficulty
		/// d (EASY 0, NORMAL 1, HARD 2) lands at index 3*(n-1)+d. For example, LEVEL_2_NORMAL is
		/// 3*1+1 = 4, the fifth row, with 20 hero points, 15 shields, REWARD_2_NORMAL and 10.
		/// Adding, removing or reordering a row without matching the enum makes ids read the wrong
		/// settings.
		/// </summary>
		private LevelConfigurationLibrary()
		{
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_1_EASY", "15", "10", "REWARD_1_EASY", "5"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_1_NORMAL", "20", "15", "REWARD_1_NORMAL", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_1_HARD", "25", "20", "REWARD_1_HARD", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_2_EASY", "15", "10", "REWARD_2_EASY", "5"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_2_NORMAL", "20", "15", "REWARD_2_NORMAL", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_2_HARD", "25", "20", "REWARD_2_HARD", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_3_EASY", "15", "10", "REWARD_3_EASY", "5"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_3_NORMAL", "20", "15", "REWARD_3_NORMAL", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_3_HARD", "25", "20", "REWARD_3_HARD", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_4_EASY", "15", "10", "REWARD_4_EASY", "5"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_4_NORMAL", "20", "15", "REWARD_4_NORMAL", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_4_HARD", "25", "20", "REWARD_4_HARD", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_5_EASY", "20", "10", "REWARD_5_EASY", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_5_NORMAL", "25", "15", "REWARD_5_NORMAL", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_5_HARD", "30", "20", "REWARD_5_HARD", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_6_EASY", "20", "10", "REWARD_6_EASY", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_6_NORMAL", "25", "15", "REWARD_6_NORMAL", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_6_HARD", "30", "20", "REWARD_6_HARD", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_7_EASY", "20", "10", "REWARD_7_EASY", "10"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_7_NORMAL", "25", "15", "REWARD_7_NORMAL", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_7_HARD", "30", "20", "REWARD_7_HARD", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_8_EASY", "30", "10", "REWARD_8_EASY", "15"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_8_NORMAL", "35", "15", "REWARD_8_NORMAL", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_8_HARD", "40", "20", "REWARD_8_HARD", "25"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_9_EASY", "30", "10", "REWARD_9_EASY", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_9_NORMAL", "35", "15", "REWARD_9_NORMAL", "25"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_9_HARD", "40", "20", "REWARD_9_HARD", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_10_EASY", "50", "10", "REWARD_10_EASY", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_10_NORMAL", "55", "15", "REWARD_10_NORMAL", "25"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_10_HARD", "60", "20", "REWARD_10_HARD", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_11_EASY", "50", "10", "REWARD_11_EASY", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_11_NORMAL", "55", "15", "REWARD_11_NORMAL", "25"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_11_HARD", "60", "20", "REWARD_11_HARD", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_12_EASY", "50", "10", "REWARD_12_EASY", "20"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_12_NORMAL", "55", "15", "REWARD_12_NORMAL", "25"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_12_HARD", "60", "20", "REWARD_12_HARD", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_13_EASY", "50", "10", "REWARD_13_EASY", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_13_NORMAL", "55", "15", "REWARD_13_NORMAL", "35"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_13_HARD", "60", "20", "REWARD_13_HARD", "40"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_14_EASY", "50", "10", "REWARD_14_EASY", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_14_NORMAL", "55", "15", "REWARD_14_NORMAL", "35"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_14_HARD", "60", "20", "REWARD_14_HARD", "40"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_15_EASY", "80", "10", "REWARD_15_EASY", "30"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_15_NORMAL", "85", "15", "REWARD_15_NORMAL", "35"));
			this.Rows.Add(new LevelConfigurationLibraryRow("LEVEL_15_HARD", "90", "20", "REWARD_15_HARD", "40"));
		}
		/// <summary>
		/// The first read triggers the nested class's static constructor, which builds the table
		/// once; later reads return that same instance.
		/// </summary>
		public static LevelConfigurationLibrary Instance
		{
			get
			{
				return NestedLevelConfigurationLibrary.instance;
			}
		}

		/// <summary>
		/// Enum.Parse throws ArgumentException for a name that is not a member, and
		/// ArgumentNullException, a subclass, for null. Both are caught here, logged and turned
		/// into a null result, so callers must check for null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(LevelConfigurationLibrary.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
		/// <summary>
		/// Returns the same row as GetRow, but typed as the shared row interface for callers that
		/// handle any table generically.
		/// </summary>
		public IGoogle2uRow GetGenRow(LevelConfigurationLibrary.rowIds in_RowID)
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
		/// The enum value is used directly as the list position, so LEVEL_15_HARD, value 44, reads
		/// the last of the 45 rows.
		/// </summary>
		public LevelConfigurationLibraryRow GetRow(LevelConfigurationLibrary.rowIds in_RowID)
		{
			LevelConfigurationLibraryRow result = null;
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
		/// Same parsing and null-on-failure path as GetGenRow(string), but returns the concrete row
		/// type, so fields like _StartupShields can be read without a cast.
		/// </summary>
		public LevelConfigurationLibraryRow GetRow(string in_RowString)
		{
			LevelConfigurationLibraryRow result = null;
			try
			{
				result = this.Rows[(int)System.Enum.Parse(typeof(LevelConfigurationLibrary.rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}

		/// <summary>
		/// The static constructor below creates the only table instance, and the runtime runs it
		/// once, before the first use of instance.
		/// </summary>
		private class NestedLevelConfigurationLibrary
		{
			internal static readonly LevelConfigurationLibrary instance;
			public NestedLevelConfigurationLibrary()
			{
			}
			static NestedLevelConfigurationLibrary()
			{
				LevelConfigurationLibrary.NestedLevelConfigurationLibrary.instance = new LevelConfigurationLibrary();
			}
		}
		/// <summary>
		/// Values are implicit, starting at 0 and counting up, which is what makes (int)id a valid
		/// index into Rows.
		/// </summary>
		public enum rowIds
		{
			LEVEL_1_EASY,
			LEVEL_1_NORMAL,
			LEVEL_1_HARD,
			LEVEL_2_EASY,
			LEVEL_2_NORMAL,
			LEVEL_2_HARD,
			LEVEL_3_EASY,
			LEVEL_3_NORMAL,
			LEVEL_3_HARD,
			LEVEL_4_EASY,
			LEVEL_4_NORMAL,
			LEVEL_4_HARD,
			LEVEL_5_EASY,
			LEVEL_5_NORMAL,
			LEVEL_5_HARD,
			LEVEL_6_EASY,
			LEVEL_6_NORMAL,
			LEVEL_6_HARD,
			LEVEL_7_EASY,
			LEVEL_7_NORMAL,
			LEVEL_7_HARD,
			LEVEL_8_EASY,
			LEVEL_8_NORMAL,
			LEVEL_8_HARD,
			LEVEL_9_EASY,
			LEVEL_9_NORMAL,
			LEVEL_9_HARD,
			LEVEL_10_EASY,
			LEVEL_10_NORMAL,
			LEVEL_10_HARD,
			LEVEL_11_EASY,
			LEVEL_11_NORMAL,
			LEVEL_11_HARD,
			LEVEL_12_EASY,
			LEVEL_12_NORMAL,
			LEVEL_12_HARD,
			LEVEL_13_EASY,
			LEVEL_13_NORMAL,
			LEVEL_13_HARD,
			LEVEL_14_EASY,
			LEVEL_14_NORMAL,
			LEVEL_14_HARD,
			LEVEL_15_EASY,
			LEVEL_15_NORMAL,
			LEVEL_15_HARD
		}
	}

}
