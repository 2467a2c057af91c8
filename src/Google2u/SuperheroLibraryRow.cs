/*
 * Holds one hero row. The constructor takes every column as a string, trims the text columns, and
 * parses the numeric columns with int.TryParse and the flag with bool.TryParse. A value that fails
 * to parse is logged and its field keeps the default of 0 or false, so the row is still created.
 * Columns can then be read by field, by position 0 to 13 through the indexer or
 * GetStringDataByIndex, or by column name, each returned as its ToString text.
 */
using System;
using UnityEngine;


namespace Google2u {
[System.Serializable]
public class SuperheroLibraryRow : IGoogle2uRow {
	public string _Name;
	public string _PrefabName;
	public string _Stats;
	public string _ActiveSkills;
	public string _PassiveSkills;
	public int    _MaxStatLevel;
	public int    _MaxSkillLevel;
	public int    _Cost;
	/// <summary>
	/// Stays false both for the text "FALSE" and for any text that fails to parse.
	/// </summary>
	public bool _IsPremium;
	public int    _UnlockLevel;
	public int    _UnlockCoin;
	public int    _UnlockGem;
	public string _SpecialAbilityDescription;
	public string _HeroType;
	/// <summary>
	/// Text columns go through Trim, which throws NullReferenceException for a null argument; the
	/// numeric columns are handed to TryParse untrimmed.
	/// </summary>
	public SuperheroLibraryRow( string __GOOGLEFU_ID, string __Name, string __PrefabName, string __Stats, string __ActiveSkills, string __PassiveSkills, string __MaxStatLevel, string __MaxSkillLevel, string __Cost, string __IsPremium, string __UnlockLevel, string __UnlockCoin, string __UnlockGem, string __SpecialAbilityDescription, string __HeroType ) {
		_Name = __Name.Trim();
		_PrefabName = __PrefabName.Trim();
		_Stats = __Stats.Trim();
		_ActiveSkills = __ActiveSkills.Trim();
		_PassiveSkills = __PassiveSkills.Trim();
		int _MaxStatLevelTemp;
		if( int.TryParse ( __MaxStatLevel, out _MaxStatLevelTemp ) ){
			_MaxStatLevel = _MaxStatLevelTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _MaxStatLevel string: " + __MaxStatLevel + " to int");
		}
		int _MaxSkillLevelTemp;
		if( int.TryParse ( __MaxSkillLevel, out _MaxSkillLevelTemp ) ){
			_MaxSkillLevel = _MaxSkillLevelTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _MaxSkillLevel string: " + __MaxSkillLevel + " to int");
		}
		int _CostTemp;
		// For example, Sonic Wave passes "12", so _Cost is 12; text such as "12.5" fails to parse,
		// is logged, and _Cost stays 0.
		if( int.TryParse ( __Cost, out _CostTemp ) ){
			_Cost = _CostTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _Cost string: " + __Cost + " to int");
		}
		bool _IsPremiumTemp;
		// bool.TryParse ignores case, so the table's "FALSE" parses to false.
		if( bool.TryParse ( __IsPremium, out _IsPremiumTemp ) ){
			_IsPremium = _IsPremiumTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _IsPremium string: " + __IsPremium + " to bool");
		}
		int _UnlockLevelTemp;
		if( int.TryParse ( __UnlockLevel, out _UnlockLevelTemp ) ){
			_UnlockLevel = _UnlockLevelTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _UnlockLevel string: " + __UnlockLevel + " to int");
		}
		int _UnlockCoinTemp;
		// Rocket Machine's "12000" fits in an int; a value beyond int range makes TryParse fail,
		// which logs an error and leaves 0.
		if( int.TryParse ( __UnlockCoin, out _UnlockCoinTemp ) ){
			_UnlockCoin = _UnlockCoinTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _UnlockCoin string: " + __UnlockCoin + " to int");
		}
		int _UnlockGemTemp;
		if( int.TryParse ( __UnlockGem, out _UnlockGemTemp ) ){
			_UnlockGem = _UnlockGemTemp;
		}
		else {
			Debug.LogError( "Failed To Convert _UnlockGem string: " + __UnlockGem + " to int");
		}
		_SpecialAbilityDescription = __SpecialAbilityDescription.Trim();
		_HeroType = __HeroType.Trim();
		
	}
	
	/// <summary>
	/// Counts the 14 readable columns, indexes 0 to 13; the id argument is not one of them.
	/// </summary>
	public int Length
	{
		get{
			return 14;
		}
	}
	
	public string this[ int i ]
	{
		get{
			return GetStringDataByIndex( i );
		}
	}
	
	/// <summary>
	/// An index outside 0 to 13, negatives included, yields an empty string rather than an
	/// exception. Values come back in their ToString form, so for Sonic Wave index 7 returns "12"
	/// and index 8 returns "False", not the table's "FALSE".
	/// </summary>
	public string GetStringDataByIndex( int index )
	{
		string str = string.Empty;
		switch(index)
		{
			case 0: str = _Name.ToString(); break;
			case 1: str = _PrefabName.ToString(); break;
			case 2: str = _Stats.ToString(); break;
			case 3: str = _ActiveSkills.ToString(); break;
			case 4: str = _PassiveSkills.ToString(); break;
			case 5: str = _MaxStatLevel.ToString(); break;
			case 6: str = _MaxSkillLevel.ToString(); break;
			case 7: str = _Cost.ToString(); break;
			case 8: str = _IsPremium.ToString(); break;
			case 9: str = _UnlockLevel.ToString(); break;
			case 10: str = _UnlockCoin.ToString(); break;
			case 11: str = _UnlockGem.ToString(); break;
			case 12: str = _SpecialAbilityDescription.ToString(); break;
			case 13: str = _HeroType.ToString(); break;
		}
		return str;
	}
	
	/// <summary>
	/// Column names must match exactly, case included; any other name, including "Cost " with a
	/// space, returns an empty string.
	/// </summary>
	public string GetStringData( string colID )
	{
		string str = string.Empty;
		switch( colID )
		{
			case "Name": {
				str = _Name.ToString(); break; }
			case "PrefabName": {
				str = _PrefabName.ToString(); break; }
			case "Stats": {
				str = _Stats.ToString(); break; }
			case "ActiveSkills": {
				str = _ActiveSkills.ToString(); break; }
			case "PassiveSkills": {
				str = _PassiveSkills.ToString(); break; }
			case "MaxStatLevel": {
				str = _MaxStatLevel.ToString(); break; }
			case "MaxSkillLevel": {
				str = _MaxSkillLevel.ToString(); break; }
			case "Cost": {
				str = _Cost.ToString(); break; }
			case "IsPremium": {
				str = _IsPremium.ToString(); break; }
			case "UnlockLevel": {
				str = _UnlockLevel.ToString(); break; }
			case "UnlockCoin": {
				str = _UnlockCoin.ToString(); break; }
			case "UnlockGem": {
				str = _UnlockGem.ToString(); break; }
			case "SpecialAbilityDescription": {
				str = _SpecialAbilityDescription.ToString(); break; }
			case "HeroType": {
				str = _HeroType.ToString(); break; }
		}
		return str;
	}
	
	/// <summary>
	/// Builds text like "{Name : Hot Fire} {PrefabName : HotFire} ..." with every column in index
	/// order and a trailing space.
	/// </summary>
	public override string ToString()
	{
		string str = string.Empty;
		str += "{Name : " + _Name.ToString() + "} ";
		str += "{PrefabName : " + _PrefabName.ToString() + "} ";
		str += "{Stats : " + _Stats.ToString() + "} ";
		str += "{ActiveSkills : " + _ActiveSkills.ToString() + "} ";
		str += "{PassiveSkills : " + _PassiveSkills.ToString() + "} ";
		str += "{MaxStatLevel : " + _MaxStatLevel.ToString() + "} ";
		str += "{MaxSkillLevel : " + _MaxSkillLevel.ToString() + "} ";
		str += "{Cost : " + _Cost.ToString() + "} ";
		str += "{IsPremium : " + _IsPremium.ToString() + "} ";
		str += "{UnlockLevel : " + _UnlockLevel.ToString() + "} ";
		str += "{UnlockCoin : " + _UnlockCoin.ToString() + "} ";
		str += "{UnlockGem : " + _UnlockGem.ToString() + "} ";
		str += "{SpecialAbilityDescription : " + _SpecialAbilityDescription.ToString() + "} ";
		str += "{HeroType : " + _HeroType.ToString() + "} ";
		return str;
	}
}
}
