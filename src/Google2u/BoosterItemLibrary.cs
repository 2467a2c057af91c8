using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class BoosterItemLibraryRow : IGoogle2uRow
	{
		public string _Name;
		public string _Description;
		public int _PurchaseCost;
		public int _UnlockLevel;
		
		public BoosterItemLibraryRow(
				string __GOOGLEFU_ID,
				string __Name,
				string __Description,
				string __PurchaseCost,
				string __UnlockLevel)
		{
			this._Name = __Name.Trim();
			this._Description = __Description.Trim();
			int tempPurchaseCost = 0;
			if (Int32.TryParse(__PurchaseCost, out tempPurchaseCost))
			{
				this._PurchaseCost = tempPurchaseCost;
			}
			else
			{
				Debug.LogError("Failed To Convert _PurchaseCost string: " + __PurchaseCost + " to int");
			}
					
			int tempUnlockLevel = 0;
			if (Int32.TryParse(__UnlockLevel, out tempUnlockLevel))
			{
				this._UnlockLevel = tempUnlockLevel;
			}
			else
			{
				Debug.LogError("Failed To Convert _UnlockLevel string: " + __UnlockLevel + " to int");
			}
					
		}
		
		public int Length
		{
			get { return 4; }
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
			case 2:
				result = this._PurchaseCost.ToString(); break;
			case 3:
				result = this._UnlockLevel.ToString(); break;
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
			case "PurchaseCost":
				result = this._PurchaseCost.ToString(); break;
			case "UnlockLevel":
				result = this._UnlockLevel.ToString(); break;
			}
			
			return result;
		}
		
		public override string ToString()
		{
			string result = string.Empty;
			
			result += "{" + "Name" + " : " + this._Name.ToString() + "} ";
			result += "{" + "Description" + " : " + this._Description.ToString() + "} ";
			result += "{" + "PurchaseCost" + " : " + this._PurchaseCost.ToString() + "} ";
			result += "{" + "UnlockLevel" + " : " + this._UnlockLevel.ToString() + "} ";
			
			return result;
		}
	}
	
	// Use this class to access all rows in the sheet.
	public sealed class BoosterItemLibrary : IGoogle2uDB
	{
		public string[] rowNames = { "ITEM_1", "ITEM_2", "ITEM_3" };
		public List<BoosterItemLibraryRow> Rows = new List<BoosterItemLibraryRow>();
		
		private BoosterItemLibrary()
		{
			Rows.Add(new BoosterItemLibraryRow("ITEM_1", "Grenade", "Damage enemies in an area", "100", "1"));
			Rows.Add(new BoosterItemLibraryRow("ITEM_2", "Power Serum", "Increase heroes 10 % power", "200", "2"));
			Rows.Add(new BoosterItemLibraryRow("ITEM_3", "Super Hero Points", "Extra 10 Hero Points", "350", "3"));
		}
		public enum rowIds
		{
			ITEM_1=0,			ITEM_2=1,			ITEM_3=2,		}
		
		public static BoosterItemLibrary Instance
		{
			get
			{
				return NestedBoosterItemLibrary.instance; 
			}
		}
		
		private class NestedBoosterItemLibrary 
		{ 
			static NestedBoosterItemLibrary() { } 
			internal static readonly BoosterItemLibrary instance = new BoosterItemLibrary(); 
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
		
		public BoosterItemLibraryRow GetRow(rowIds in_RowID)
		{
			BoosterItemLibraryRow result = null;
			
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
		
		public BoosterItemLibraryRow GetRow(string in_RowString)
		{
			BoosterItemLibraryRow result = null;
			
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
