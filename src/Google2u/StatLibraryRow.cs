/*
 * Converts one row of text cells into typed stats and exposes them again as strings, by position
 * or by column name. Counts and costs become int, rates and ranges become float, and the detection
 * type stays as text. Each numeric cell is parsed on its own: a cell that fails to parse is
 * logged, its field keeps the default of zero, and the remaining cells are still parsed. Column
 * order 0 to 15 is shared by the field list, GetStringDataByIndex, GetStringData and ToString.
 */
using System;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// Field declaration order is the column order, so a new column has to be added to the
	/// constructor, both switches, ToString and Length together.
	/// </summary>
	[Serializable]
	public class StatLibraryRow : IGoogle2uRow
	{

		public int _Identity;
		public int _Health;
		public float _Damage;
		public float _AttackRate;
		public float _MovementSpeed;
		public string _DetectionType;
		public float _DetectionRange;
		public float _AttackRange;
		public float _CriticalChance;
		public float _CriticalMultiplier;
		public float _RegenerationRate;
		public int _LevelingCost;
		public int _SellingCost;
		public int _MaxHoldUp;
		public int _UpgradeCoinCost;
		public int _UpgradeGemCost;
		
		
		/// <summary>
		/// Each cell arrives as raw text, and the fields are filled in column order; a failure
		/// message names the field and the exact text that failed.
		/// </summary>
		public StatLibraryRow(
				string __GOOGLEFU_ID
			, 	string __Identity
			, 	string __Health
			, 	string __Damage
			, 	string __AttackRate
			, 	string __MovementSpeed
			, 	string __DetectionType
			, 	string __DetectionRange
			, 	string __AttackRange
			, 	string __CriticalChance
			, 	string __CriticalMultiplier
			, 	string __RegenerationRate
			, 	string __LevelingCost
			, 	string __SellingCost
			, 	string __MaxHoldUp
			, 	string __UpgradeCoinCost
			, 	string __UpgradeGemCost
		)
		{
			// This step repeats for each numeric cell. TryParse accepts surrounding spaces, so "
			// 120 " gives 120, while "120.5", an empty cell or null fails, logs the raw text and
			// leaves _Identity at 0. Parsing never throws, so one bad cell does not stop the rest.
			int _IdentityResult;
			if (int.TryParse(__Identity, out _IdentityResult)){
				this._Identity = _IdentityResult;
			}
			else {
				Debug.LogError("Failed To Convert _Identity string: "+ __Identity +" to int");
			}
			
			int _HealthResult;
			if (int.TryParse(__Health, out _HealthResult)){
				this._Health = _HealthResult;
			}
			else {
				Debug.LogError("Failed To Convert _Health string: "+ __Health +" to int");
			}
			
			// float.TryParse without a culture argument reads the current culture's number format,
			// so "1.5" parses to 1.5 only where the decimal separator is a dot; a failed cell
			// leaves _Damage at 0.
			float _DamageResult;
			if (float.TryParse(__Damage, out _DamageResult)){
				this._Damage = _DamageResult;
			}
			else {
				Debug.LogError("Failed To Convert _Damage string: "+ __Damage +" to float");
			}
			
			float _AttackRateResult;
			if (float.TryParse(__AttackRate, out _AttackRateResult)){
				this._AttackRate = _AttackRateResult;
			}
			else {
				Debug.LogError("Failed To Convert _AttackRate string: "+ __AttackRate +" to float");
			}
			
			float _MovementSpeedResult;
			if (float.TryParse(__MovementSpeed, out _MovementSpeedResult)){
				this._MovementSpeed = _MovementSpeedResult;
			}
			else {
				Debug.LogError("Failed To Convert _MovementSpeed string: "+ __MovementSpeed +" to float");
			}
			
			// This is the only text column, and it is trimmed rather than parsed, so a null cell
			// throws here, unlike the numeric cells.
			this._DetectionType = __DetectionType.Trim();
			
			float _DetectionRangeResult;
			if (float.TryParse(__DetectionRange, out _DetectionRangeResult)){
				this._DetectionRange = _DetectionRangeResult;
			}
			else {
				Debug.LogError("Failed To Convert _DetectionRange string: "+ __DetectionRange +" to float");
			}
			
			float _AttackRangeResult;
			if (float.TryParse(__AttackRange, out _AttackRangeResult)){
				this._AttackRange = _AttackRangeResult;
			}
			else {
				Debug.LogError("Failed To Convert _AttackRange string: "+ __AttackRange +" to float");
			}
			
			float _CriticalChanceResult;
			if (float.TryParse(__CriticalChance, out _CriticalChanceResult)){
				this._CriticalChance = _CriticalChanceResult;
			}
			else {
				Debug.LogError("Failed To Convert _CriticalChance string: "+ __CriticalChance +" to float");
			}
			
			float _CriticalMultiplierResult;
			if (float.TryParse(__CriticalMultiplier, out _CriticalMultiplierResult)){
				this._CriticalMultiplier = _CriticalMultiplierResult;
			}
			else {
				Debug.LogError("Failed To Convert _CriticalMultiplier string: "+ __CriticalMultiplier +" to float");
			}
			
			float _RegenerationRateResult;
			if (float.TryParse(__RegenerationRate, out _RegenerationRateResult)){
				this._RegenerationRate = _RegenerationRateResult;
			}
			else {
				Debug.LogError("Failed To Convert _RegenerationRate string: "+ __RegenerationRate +" to float");
			}
			
			// Costs and limits are whole numbers, so "10.0" fails int parsing, leaves the field at
			// 0 and logs an error.
			int _LevelingCostResult;
			if (int.TryParse(__LevelingCost, out _LevelingCostResult)){
				this._LevelingCost = _LevelingCostResult;
			}
			else {
				Debug.LogError("Failed To Convert _LevelingCost string: "+ __LevelingCost +" to int");
			}
			
			int _SellingCostResult;
			if (int.TryParse(__SellingCost, out _SellingCostResult)){
				this._SellingCost = _SellingCostResult;
			}
			else {
				Debug.LogError("Failed To Convert _SellingCost string: "+ __SellingCost +" to int");
			}
			
			int _MaxHoldUpResult;
			if (int.TryParse(__MaxHoldUp, out _MaxHoldUpResult)){
				this._MaxHoldUp = _MaxHoldUpResult;
			}
			else {
				Debug.LogError("Failed To Convert _MaxHoldUp string: "+ __MaxHoldUp +" to int");
			}
			
			int _UpgradeCoinCostResult;
			if (int.TryParse(__UpgradeCoinCost, out _UpgradeCoinCostResult)){
				this._UpgradeCoinCost = _UpgradeCoinCostResult;
			}
			else {
				Debug.LogError("Failed To Convert _UpgradeCoinCost string: "+ __UpgradeCoinCost +" to int");
			}
			
			// This is the last parsed cell. Because every step only logs on failure, a row with
			// several bad cells logs one error per cell and still finishes construction.
			int _UpgradeGemCostResult;
			if (int.TryParse(__UpgradeGemCost, out _UpgradeGemCostResult)){
				this._UpgradeGemCost = _UpgradeGemCostResult;
			}
			else {
				Debug.LogError("Failed To Convert _UpgradeGemCost string: "+ __UpgradeGemCost +" to int");
			}
			
		}
		
		/// <summary>
		/// Sixteen columns, numbered 0 to 15 in field declaration order.
		/// </summary>
		public int Length { get { return 16; } }
		
		// You can now do Row[i] to access the value
		public string this[int i] 
		{
			get 
			{
				// Delegates to GetStringDataByIndex, so row[5] returns the detection type text and
				// row[16] returns an empty string.
				return GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			// Numeric fields are formatted with ToString in the current culture, so a _Damage of
			// 2.5 returns "2.5" or "2,5" depending on it; indexes outside 0 to 15 return an empty
			// string.
			switch(index)
			{
				case 0:
				result = this._Identity.ToString();
				break;
				case 1:
				result = this._Health.ToString();
				break;
				case 2:
				result = this._Damage.ToString();
				break;
				case 3:
				result = this._AttackRate.ToString();
				break;
				case 4:
				result = this._MovementSpeed.ToString();
				break;
				case 5:
				result = this._DetectionType.ToString();
				break;
				case 6:
				result = this._DetectionRange.ToString();
				break;
				case 7:
				result = this._AttackRange.ToString();
				break;
				case 8:
				result = this._CriticalChance.ToString();
				break;
				case 9:
				result = this._CriticalMultiplier.ToString();
				break;
				case 10:
				result = this._RegenerationRate.ToString();
				break;
				case 11:
				result = this._LevelingCost.ToString();
				break;
				case 12:
				result = this._SellingCost.ToString();
				break;
				case 13:
				result = this._MaxHoldUp.ToString();
				break;
				case 14:
				result = this._UpgradeCoinCost.ToString();
				break;
				case 15:
				result = this._UpgradeGemCost.ToString();
				break;
			}
			return result;
		}

		
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			// Column names are the field names without the leading underscore, matched
			// case-sensitively; any other name returns an empty string.
			switch(colID)
			{
				case "Identity":
				result = this._Identity.ToString();
				break;
				case "Health":
				result = this._Health.ToString();
				break;
				case "Damage":
				result = this._Damage.ToString();
				break;
				case "AttackRate":
				result = this._AttackRate.ToString();
				break;
				case "MovementSpeed":
				result = this._MovementSpeed.ToString();
				break;
				case "DetectionType":
				result = this._DetectionType.ToString();
				break;
				case "DetectionRange":
				result = this._DetectionRange.ToString();
				break;
				case "AttackRange":
				result = this._AttackRange.ToString();
				break;
				case "CriticalChance":
				result = this._CriticalChance.ToString();
				break;
				case "CriticalMultiplier":
				result = this._CriticalMultiplier.ToString();
				break;
				case "RegenerationRate":
				result = this._RegenerationRate.ToString();
				break;
				case "LevelingCost":
				result = this._LevelingCost.ToString();
				break;
				case "SellingCost":
				result = this._SellingCost.ToString();
				break;
				case "MaxHoldUp":
				result = this._MaxHoldUp.ToString();
				break;
				case "UpgradeCoinCost":
				result = this._UpgradeCoinCost.ToString();
				break;
				case "UpgradeGemCost":
				result = this._UpgradeGemCost.ToString();
				break;
			}
			return result;
		}
		
		
		
		public override string ToString()
		{
			// Builds all sixteen pairs in column order with a trailing space; a row with identity
			// 3 and health 120 begins "{Identity : 3} {Health : 120} ".
			string result=string.Empty;
			result += "{Identity : "+ this._Identity.ToString() +"} ";
			result += "{Health : "+ this._Health.ToString() +"} ";
			result += "{Damage : "+ this._Damage.ToString() +"} ";
			result += "{AttackRate : "+ this._AttackRate.ToString() +"} ";
			result += "{MovementSpeed : "+ this._MovementSpeed.ToString() +"} ";
			result += "{DetectionType : "+ this._DetectionType.ToString() +"} ";
			result += "{DetectionRange : "+ this._DetectionRange.ToString() +"} ";
			result += "{AttackRange : "+ this._AttackRange.ToString() +"} ";
			result += "{CriticalChance : "+ this._CriticalChance.ToString() +"} ";
			result += "{CriticalMultiplier : "+ this._CriticalMultiplier.ToString() +"} ";
			result += "{RegenerationRate : "+ this._RegenerationRate.ToString() +"} ";
			result += "{LevelingCost : "+ this._LevelingCost.ToString() +"} ";
			result += "{SellingCost : "+ this._SellingCost.ToString() +"} ";
			result += "{MaxHoldUp : "+ this._MaxHoldUp.ToString() +"} ";
			result += "{UpgradeCoinCost : "+ this._UpgradeCoinCost.ToString() +"} ";
			result += "{UpgradeGemCost : "+ this._UpgradeGemCost.ToString() +"} ";
			return result;
		}
	}
}
