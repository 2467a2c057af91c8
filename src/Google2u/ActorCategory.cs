using System;
using System.Collections.Generic;

namespace Google2u
{
	[Serializable]
	public class ActorCategoryRow : IGoogle2uRow
	{
		public string _Name;
		public string _Description;
		
		public ActorCategoryRow(
				string __GOOGLEFU_ID,
				string __Name,
				string __Description)
		{
			this._Name = __Name.Trim();
			this._Description = __Description.Trim();
					
		}
		
		public int Length
		{
			get { return 2; }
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
				result = this._Name.ToString(); break;
			case 1:
				result = this._Description.ToString(); break;
			}
			
			return result;
		}
		
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			
			switch(colID)
			{
			case "Name":
				result = this._Name.ToString(); break;
			case "Description":
				result = this._Description.ToString(); break;
			}
			
			return result;
		}
		
		public override string ToString()
		{
			string result = string.Empty;
			
			result += "{" + "Name" + " : " + this._Name.ToString() + "} ";
			result += "{" + "Description" + " : " + this._Description.ToString() + "} ";
			
			return result;
		}
	}
	
	// Use this class to access all rows in the sheet.
	public sealed class ActorCategory : IGoogle2uDB
	{
		public string[] rowNames = { "NONE", "ALLIANCE", "OPPONENT", "ALL" };
		public List<ActorCategoryRow> Rows = new List<ActorCategoryRow>();
		
		private ActorCategory()
		{
			Rows.Add(new ActorCategoryRow("NONE", "None", "None"));
			Rows.Add(new ActorCategoryRow("ALLIANCE", "Alliance", "Alliance actor category"));
			Rows.Add(new ActorCategoryRow("OPPONENT", "Opponent", "Opponent actor category"));
			Rows.Add(new ActorCategoryRow("ALL", "All", "All actor category"));
		}
		public enum rowIds
		{
			NONE=0,			ALLIANCE=1,			OPPONENT=2,			ALL=3,		}
		
		public static ActorCategory Instance
		{
			get
			{
				return NestedActorCategory.instance; 
			}
		}
		
		private class NestedActorCategory 
		{ 
			static NestedActorCategory() { } 
			internal static readonly ActorCategory instance = new ActorCategory(); 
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
		
		public ActorCategoryRow GetRow(rowIds in_RowID)
		{
			ActorCategoryRow result = null;
			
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
		
		public ActorCategoryRow GetRow(string in_RowString)
		{
			ActorCategoryRow result = null;
			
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
