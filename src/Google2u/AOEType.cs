using System;
using System.Collections.Generic;

namespace Google2u
{
	[Serializable]
	public class AOETypeRow : IGoogle2uRow
	{
		public string _Name;
		public string _Description;
		
		public AOETypeRow(
				string __GOOGLEFU_ID,
				string __Name,
				string __Description)
		{
			this._Name = __Name.Trim();
			this._Description = __Description.Trim();
					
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
	}
	
	// Use this class to access all rows in the sheet.
	public sealed class AOEType : IGoogle2uDB
	{
		public string[] rowNames = { "NONE", "OVAL", "CIRCLE", "LINE" };
		public List<AOETypeRow> Rows = new List<AOETypeRow>();
		
		private AOEType()
		{
			Rows.Add(new AOETypeRow("NONE", "None", "None"));
			Rows.Add(new AOETypeRow("OVAL", "Oval", "Oval area"));
			Rows.Add(new AOETypeRow("CIRCLE", "Circle", "Circle area"));
			Rows.Add(new AOETypeRow("LINE", "Line", "Line area"));
		}
		public enum rowIds
		{
			NONE=0,			OVAL=1,			CIRCLE=2,			LINE=3,		}
		
		public static AOEType Instance
		{
			get
			{
				return NestedAOEType.instance; 
			}
		}
		
		private class NestedAOEType 
		{ 
			static NestedAOEType() { } 
			internal static readonly AOEType instance = new AOEType(); 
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
		
		public AOETypeRow GetRow(rowIds in_RowID)
		{
			AOETypeRow result = null;
			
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
		
		public AOETypeRow GetRow(string in_RowString)
		{
			AOETypeRow result = null;
			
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
