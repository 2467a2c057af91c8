/*
 * Turns one row of text cells into typed skill data and gives the values back as strings. The
 * constructor trims the text cells and parses the numeric, boolean and two-component cells. A bad
 * cell is logged through Unity's console and its field keeps its default, so one bad cell never
 * stops the row from loading. After construction the row is read by column position through the
 * indexer or GetStringDataByIndex, by column name through GetStringData, or all at once through
 * ToString. All of these read the same public fields and keep no other state.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// One spreadsheet row, with one public field per column. The fields are public and marked
	/// Serializable, so any code or serializer can change them after construction.
	/// </summary>
	[Serializable]
	public class ActiveSkillLibraryRow : IGoogle2uRow
	{
		public string _Name;
		public string _Description;
		public int _UpgradeCoinCost;
		public string _AOEType;
		public bool _IsMelee;
		public UnityEngine.Vector2 _DamageRate;
		public string _Type;
		public string _CategoryToAffect;
		public string _SkillType;
		public bool _IsInstantCast;
		public bool _IsTargetRequired;
		public bool _IsCastToLocation;
		public int _NumberOfShots;
		public float _DurationOfShots;
		public float _AOERange;
		public int _MaxTargets;
		public float _Cooldown;
		public string _Effect;
		public float _EffectCastChance;
		public float _EffectValue;
		public float _EffectDuration;
		public string _OnActivateSkillPrefabName;
		public string _OnCastPrefabName;
		public string _OnDetectPrefabName;
		public string _OnHitPrefabName;

		private static Dictionary<string, int> PropertyToFieldMap;

		/// <summary>
		/// Takes every cell as raw text in column order and fills the fields in that same order.
		/// The first parameter is accepted but never stored. Each text cell is trimmed with Trim(),
		/// so a null cell throws NullReferenceException and the object is never created. The
		/// numeric and boolean cells instead go through TryParse, which does not throw.
		/// </summary>
		public ActiveSkillLibraryRow(string __GOOGLEFU_ID, string __Name, string __Description, string __UpgradeCoinCost, string __AOEType, string __IsMelee, string __DamageRate, string __Type, string __CategoryToAffect, string __SkillType, string __IsInstantCast, string __IsTargetRequired, string __IsCastToLocation, string __NumberOfShots, string __DurationOfShots, string __AOERange, string __MaxTargets, string __Cooldown, string __Effect, string __EffectCastChance, string __EffectValue, string __EffectDuration, string __OnActivateSkillPrefabName, string __OnCastPrefabName, string __OnDetectPrefabName, string __OnHitPrefabName)
		{
			_Name = __Name.Trim();
			_Description = __Description.Trim();
			int _UpgradeCoinCost_INT;
			// On a failed parse the field keeps its default of 0 and an error is logged, then
			// construction goes on. For example, "12abc" logs an error and leaves _UpgradeCoinCost
			// at 0. The same pattern is used for every int, float and bool column below.
			if (int.TryParse(__UpgradeCoinCost, out _UpgradeCoinCost_INT)) {
				_UpgradeCoinCost = _UpgradeCoinCost_INT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _UpgradeCoinCost string: " + __UpgradeCoinCost + " to int");
			}
			_AOEType = __AOEType.Trim();
			bool _IsMelee_BOOL;
			// bool.TryParse accepts "true" or "false" in any letter case, with surrounding
			// whitespace. Text such as "1", "yes" or an empty cell fails, logs an error and leaves
			// the field false.
			if (bool.TryParse(__IsMelee, out _IsMelee_BOOL)) {
				_IsMelee = _IsMelee_BOOL;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _IsMelee string: " + __IsMelee + " to bool");
			}
            // The damage cell is read as comma-separated numbers, and RemoveEmptyEntries drops
            // empty pieces. So "1.5,2" gives two parts, and "1.5,,2" also gives two.
            string[] __DamageRateStrings = __DamageRate.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // A wrong number of parts is only logged and parsing continues. The code below still
            // builds a vector out of whatever parts are there.
            if (__DamageRateStrings.Length != 2)
            {
                UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __DamageRate);
            }
            // The buffer always has room for at least two values, so indices 0 and 1 are valid
            // even when fewer parts exist. For example, "3" gives the buffer [3, 0], which becomes
            // (3, 0). An empty cell gives (0, 0).
            float[] __DamageRateFloats = new float[Math.Max(__DamageRateStrings.Length, 2)];
            // Only the first two parts are parsed, so "1,2,3" becomes (1, 2) after the count error
            // is logged.
            for (int i = 0; i < 2 && i < __DamageRateStrings.Length; i++)
            {
                float res;
                if (!float.TryParse(__DamageRateStrings[i], out res))
                {
                    // A part that fails to parse leaves its slot at 0. The other component is
                    // still used, so "x,4" becomes (0, 4).
                    UnityEngine.Debug.LogError("Error parsing " + __DamageRate + " Component: " + __DamageRateStrings[i] + " parameter " + i + " of variable _DamageRate");
                }
                else
                {
                    __DamageRateFloats[i] = res;
                }
            }
            // The components are written straight into the Vector2 field. This works because
            // _DamageRate is a field and not a property, so no copy of the struct is changed by
            // mistake.
            _DamageRate.x = __DamageRateFloats[0];
            _DamageRate.y = __DamageRateFloats[1];
			_Type = __Type.Trim();
			_CategoryToAffect = __CategoryToAffect.Trim();
			_SkillType = __SkillType.Trim();
			bool _IsInstantCast_BOOL;
			if (bool.TryParse(__IsInstantCast, out _IsInstantCast_BOOL)) {
				_IsInstantCast = _IsInstantCast_BOOL;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _IsInstantCast string: " + __IsInstantCast + " to bool");
			}
			bool _IsTargetRequired_BOOL;
			if (bool.TryParse(__IsTargetRequired, out _IsTargetRequired_BOOL)) {
				_IsTargetRequired = _IsTargetRequired_BOOL;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _IsTargetRequired string: " + __IsTargetRequired + " to bool");
			}
			bool _IsCastToLocation_BOOL;
			if (bool.TryParse(__IsCastToLocation, out _IsCastToLocation_BOOL)) {
				_IsCastToLocation = _IsCastToLocation_BOOL;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _IsCastToLocation string: " + __IsCastToLocation + " to bool");
			}
			int _NumberOfShots_INT;
			if (int.TryParse(__NumberOfShots, out _NumberOfShots_INT)) {
				_NumberOfShots = _NumberOfShots_INT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _NumberOfShots string: " + __NumberOfShots + " to int");
			}
			float _DurationOfShots_FLOAT;
			// float.TryParse with no format argument reads the text using the current culture's
			// number format. So the decimal separator it expects depends on the machine's culture,
			// and this holds for every float column here.
			if (float.TryParse(__DurationOfShots, out _DurationOfShots_FLOAT)) {
				_DurationOfShots = _DurationOfShots_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _DurationOfShots string: " + __DurationOfShots + " to float");
			}
			float _AOERange_FLOAT;
			if (float.TryParse(__AOERange, out _AOERange_FLOAT)) {
				_AOERange = _AOERange_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _AOERange string: " + __AOERange + " to float");
			}
			int _MaxTargets_INT;
			if (int.TryParse(__MaxTargets, out _MaxTargets_INT)) {
				_MaxTargets = _MaxTargets_INT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _MaxTargets string: " + __MaxTargets + " to int");
			}
			float _Cooldown_FLOAT;
			if (float.TryParse(__Cooldown, out _Cooldown_FLOAT)) {
				_Cooldown = _Cooldown_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _Cooldown string: " + __Cooldown + " to float");
			}
			_Effect = __Effect.Trim();
			float _EffectCastChance_FLOAT;
			if (float.TryParse(__EffectCastChance, out _EffectCastChance_FLOAT)) {
				_EffectCastChance = _EffectCastChance_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _EffectCastChance string: " + __EffectCastChance + " to float");
			}
			float _EffectValue_FLOAT;
			if (float.TryParse(__EffectValue, out _EffectValue_FLOAT)) {
				_EffectValue = _EffectValue_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _EffectValue string: " + __EffectValue + " to float");
			}
			float _EffectDuration_FLOAT;
			if (float.TryParse(__EffectDuration, out _EffectDuration_FLOAT)) {
				_EffectDuration = _EffectDuration_FLOAT;
			} else {
				UnityEngine.Debug.LogError("Failed To Convert _EffectDuration string: " + __EffectDuration + " to float");
			}
			_OnActivateSkillPrefabName = __OnActivateSkillPrefabName.Trim();
			_OnCastPrefabName = __OnCastPrefabName.Trim();
			_OnDetectPrefabName = __OnDetectPrefabName.Trim();
			_OnHitPrefabName = __OnHitPrefabName.Trim();
		}

		/// <summary>
		/// Gives the number of readable columns, which are indices 0 to 24 in GetStringDataByIndex.
		/// The first constructor parameter is not among them.
		/// </summary>
		public int Length {
			get {
				return 25;
			}
		}

		/// <summary>
		/// A read-only shortcut that gives the same result as GetStringDataByIndex.
		/// </summary>
		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Maps a column position to its value formatted with ToString(). An index outside 0 to 24,
		/// including a negative one, returns an empty string rather than throwing. If a column is
		/// added, this switch, Length, GetStringData and ToString must all be changed together to
		/// stay in step.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string result = string.Empty;
			switch (index)
			{
				case 0:
				// The string fields are non-null after construction because of the Trim calls. But
				// a public field set to null later would make this ToString call throw.
				result = _Name.ToString();
				break;
				case 1:
				result = _Description.ToString();
				break;
				case 2:
				result = _UpgradeCoinCost.ToString();
				break;
				case 3:
				result = _AOEType.ToString();
				break;
				case 4:
				result = _IsMelee.ToString();
				break;
				case 5:
				// The vector is formatted by Vector2's own ToString, so the text returned here
				// need not match the original cell text that was parsed.
				result = _DamageRate.ToString();
				break;
				case 6:
				result = _Type.ToString();
				break;
				case 7:
				result = _CategoryToAffect.ToString();
				break;
				case 8:
				result = _SkillType.ToString();
				break;
				case 9:
				result = _IsInstantCast.ToString();
				break;
				case 10:
				result = _IsTargetRequired.ToString();
				break;
				case 11:
				result = _IsCastToLocation.ToString();
				break;
				case 12:
				result = _NumberOfShots.ToString();
				break;
				case 13:
				// Floats are formatted with the current culture, which matches how they were
				// parsed in the constructor.
				result = _DurationOfShots.ToString();
				break;
				case 14:
				result = _AOERange.ToString();
				break;
				case 15:
				result = _MaxTargets.ToString();
				break;
				case 16:
				result = _Cooldown.ToString();
				break;
				case 17:
				result = _Effect.ToString();
				break;
				case 18:
				result = _EffectCastChance.ToString();
				break;
				case 19:
				result = _EffectValue.ToString();
				break;
				case 20:
				result = _EffectDuration.ToString();
				break;
				case 21:
				result = _OnActivateSkillPrefabName.ToString();
				break;
				case 22:
				result = _OnCastPrefabName.ToString();
				break;
				case 23:
				result = _OnDetectPrefabName.ToString();
				break;
				case 24:
				result = _OnHitPrefabName.ToString();
				break;
			}

			return result;
		}

		/// <summary>
		/// Looks up a column by its name without the leading underscore, such as "AOERange". The
		/// switch compares strings exactly, so "aoerange" or an unknown name returns an empty
		/// string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			switch (colID) {
				case "Name":
				result = _Name.ToString();
				break;
				case "Description":
				result = _Description.ToString();
				break;
				case "UpgradeCoinCost":
				result = _UpgradeCoinCost.ToString();
				break;
				case "AOEType":
				result = _AOEType.ToString();
				break;
				case "IsMelee":
				result = _IsMelee.ToString();
				break;
				case "DamageRate":
				result = _DamageRate.ToString();
				break;
				case "Type":
				result = _Type.ToString();
				break;
				case "CategoryToAffect":
				result = _CategoryToAffect.ToString();
				break;
				case "SkillType":
				result = _SkillType.ToString();
				break;
				case "IsInstantCast":
				result = _IsInstantCast.ToString();
				break;
				case "IsTargetRequired":
				result = _IsTargetRequired.ToString();
				break;
				case "IsCastToLocation":
				result = _IsCastToLocation.ToString();
				break;
				case "NumberOfShots":
				result = _NumberOfShots.ToString();
				break;
				case "DurationOfShots":
				result = _DurationOfShots.ToString();
				break;
				case "AOERange":
				result = _AOERange.ToString();
				break;
				case "MaxTargets":
				result = _MaxTargets.ToString();
				break;
				case "Cooldown":
				result = _Cooldown.ToString();
				break;
				case "Effect":
				result = _Effect.ToString();
				break;
				case "EffectCastChance":
				result = _EffectCastChance.ToString();
				break;
				case "EffectValue":
				result = _EffectValue.ToString();
				break;
				case "EffectDuration":
				result = _EffectDuration.ToString();
				break;
				case "OnActivateSkillPrefabName":
				result = _OnActivateSkillPrefabName.ToString();
				break;
				case "OnCastPrefabName":
				result = _OnCastPrefabName.ToString();
				break;
				case "OnDetectPrefabName":
				result = _OnDetectPrefabName.ToString();
				break;
				case "OnHitPrefabName":
				result = _OnHitPrefabName.ToString();
				break;
			}

			return result;
		}

		/// <summary>
		/// Joins every column as "{Name : value} " in the same order as the index mapping. Each
		/// entry ends with a space, so the result has a trailing space. Empty fields still appear,
		/// for example "{Effect : } ".
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			result += "{Name : " + _Name.ToString() + "} ";
			result += "{Description : " + _Description.ToString() + "} ";
			result += "{UpgradeCoinCost : " + _UpgradeCoinCost.ToString() + "} ";
			result += "{AOEType : " + _AOEType.ToString() + "} ";
			result += "{IsMelee : " + _IsMelee.ToString() + "} ";
			result += "{DamageRate : " + _DamageRate.ToString() + "} ";
			result += "{Type : " + _Type.ToString() + "} ";
			result += "{CategoryToAffect : " + _CategoryToAffect.ToString() + "} ";
			result += "{SkillType : " + _SkillType.ToString() + "} ";
			result += "{IsInstantCast : " + _IsInstantCast.ToString() + "} ";
			result += "{IsTargetRequired : " + _IsTargetRequired.ToString() + "} ";
			result += "{IsCastToLocation : " + _IsCastToLocation.ToString() + "} ";
			result += "{NumberOfShots : " + _NumberOfShots.ToString() + "} ";
			result += "{DurationOfShots : " + _DurationOfShots.ToString() + "} ";
			result += "{AOERange : " + _AOERange.ToString() + "} ";
			result += "{MaxTargets : " + _MaxTargets.ToString() + "} ";
			result += "{Cooldown : " + _Cooldown.ToString() + "} ";
			result += "{Effect : " + _Effect.ToString() + "} ";
			result += "{EffectCastChance : " + _EffectCastChance.ToString() + "} ";
			result += "{EffectValue : " + _EffectValue.ToString() + "} ";
			result += "{EffectDuration : " + _EffectDuration.ToString() + "} ";
			result += "{OnActivateSkillPrefabName : " + _OnActivateSkillPrefabName.ToString() + "} ";
			result += "{OnCastPrefabName : " + _OnCastPrefabName.ToString() + "} ";
			result += "{OnDetectPrefabName : " + _OnDetectPrefabName.ToString() + "} ";
			result += "{OnHitPrefabName : " + _OnHitPrefabName.ToString() + "} ";
			return result;
		}
	}
}
