/*
 * Holds one row of the stat-upgrade table as two trimmed strings. They can be read by field, by
 * column position (0 Stat, 1 NormalAttack) or by column name, and any other position or name gives
 * an empty string.
 */
using System;

namespace Google2u {
[System.Serializable]
public class StatUpgradeLibraryRow : IGoogle2uRow {
	public string _Stat;
	public string _NormalAttack;
	public StatUpgradeLibraryRow( string __GOOGLEFU_ID, string __Stat, string __NormalAttack ) {
		// Trim strips surrounding whitespace; a null argument throws NullReferenceException here.
		_Stat = __Stat.Trim();
		_NormalAttack = __NormalAttack.Trim();
		
	}
	
	public int Length
	{
		get{
			return 2;
		}
	}
	
	public string this[ int i ]
	{
		get{
			return GetStringDataByIndex( i );
		}
	}
	
	public string GetStringDataByIndex( int index )
	{
		string str = string.Empty;
		switch(index)
		{
			case 0: str = _Stat.ToString(); break;
			case 1: str = _NormalAttack.ToString(); break;
		}
		return str;
	}
	
	public string GetStringData( string colID )
	{
		string str = string.Empty;
		switch( colID )
		{
			case "Stat": {
				str = _Stat.ToString(); break; }
			case "NormalAttack": {
				str = _NormalAttack.ToString(); break; }
		}
		return str;
	}
	
	public override string ToString()
	{
		string str = string.Empty;
		str += "{Stat : " + _Stat.ToString() + "} ";
		str += "{NormalAttack : " + _NormalAttack.ToString() + "} ";
		return str;
	}
}
}
