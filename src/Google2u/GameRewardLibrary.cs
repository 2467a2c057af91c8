/*
 * Holds a fixed table of reward tiers as in-memory rows and lets callers fetch one row by enum
 * value or by name. GameRewardLibraryRow turns each row's text cells into fields. Reward names
 * become trimmed strings, and each quantity cell, a pair like "450,600", becomes a Vector2.
 * GameRewardLibrary builds all 45 rows once, in a private constructor reached through the Instance
 * singleton, and stores them in Rows in rowIds order, so an enum member's ordinal is its list
 * index. Lookups turn the enum value or name into that ordinal and index Rows directly. The row
 * gives its cells back as strings by column index or by column name.
 */
namespace Google2u {
/// <summary>
/// Marks the row serializable so its public fields can be saved by Unity or .NET serialization.
/// </summary>
[System.Serializable]
public class GameRewardLibraryRow : IGoogle2uRow {
	// Reward1
	public string _Reward1;
	// RewardQuantity1
	public UnityEngine.Vector2 _RewardQuantity1;
	// Reward2
	public string _Reward2;
	// RewardQuantity2
	public UnityEngine.Vector2 _RewardQuantity2;
	// Reward3
	public string _Reward3;
	// RewardQuantity3
	public UnityEngine.Vector2 _RewardQuantity3;
	// Reward4
	public string _Reward4;
	// RewardQuantity4
	public UnityEngine.Vector2 _RewardQuantity4;
	// Reward5
	public string _Reward5;
	// RewardQuantity5
	public UnityEngine.Vector2 _RewardQuantity5;

	// Row constructor
	public GameRewardLibraryRow (string __GOOGLEFU_ID, string __Reward1, string __RewardQuantity1, string __Reward2, string __RewardQuantity2, string __Reward3, string __RewardQuantity3, string __Reward4, string __RewardQuantity4, string __Reward5, string __RewardQuantity5) {
		// The first argument, the row id, is not stored; only the ten cells are kept. Each reward
		// name is trimmed of surrounding whitespace. In the data below, these names are
		// GameRewardType.rowIds names such as CURRENCY_COIN.
		this._Reward1 = __Reward1.Trim();
		// Splits the quantity text on commas and drops empty pieces: "1,3" gives ["1","3"], "1,,3"
		// also gives two pieces, and "5" gives one.
		string[] _strs_RewardQuantity1 = __RewardQuantity1.Split(",".ToCharArray(),System.StringSplitOptions.RemoveEmptyEntries);
		// A count other than two is only logged; construction carries on with whatever pieces were
		// found.
		if(_strs_RewardQuantity1.Length != 2) {
			UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __RewardQuantity1);
		}
		// The array is sized from the pieces found and starts zero-filled, so a component that
		// fails to parse keeps the value 0.
		float[] _fs_RewardQuantity1 = new float[_strs_RewardQuantity1.Length];
		// Reads exactly the first two pieces; any further pieces are ignored.
		for(int _i1=0; _i1<2; _i1++) {
			float _pf;
			// float.TryParse uses the current culture's number format. On failure the error is
			// logged and the slot stays 0, so "1,x" gives (1, 0).
			if(float.TryParse(_strs_RewardQuantity1[_i1], out _pf)) {
				_fs_RewardQuantity1[_i1] = _pf;
			}
			else {
				UnityEngine.Debug.LogError("Error parsing " + __RewardQuantity1 + " Component: " + _strs_RewardQuantity1[_i1] + " parameter " + _i1 + " of variable _RewardQuantity1");
			}
		}
		// The first number becomes x and the second becomes y: "450,600" gives (450, 600). In
		// every row below, x is less than or equal to y.
		this._RewardQuantity1.x = _fs_RewardQuantity1[0];
		this._RewardQuantity1.y = _fs_RewardQuantity1[1];
		// Slots 2 to 5 repeat the same trim-and-parse steps on their own cells and arrays.
		this._Reward2 = __Reward2.Trim();
		string[] _strs_RewardQuantity2 = __RewardQuantity2.Split(",".ToCharArray(),System.StringSplitOptions.RemoveEmptyEntries);
		if(_strs_RewardQuantity2.Length != 2) {
			UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __RewardQuantity2);
		}
		float[] _fs_RewardQuantity2 = new float[_strs_RewardQuantity2.Length];
		for(int _i2=0; _i2<2; _i2++) {
			float _pf;
			if(float.TryParse(_strs_RewardQuantity2[_i2], out _pf)) {
				_fs_RewardQuantity2[_i2] = _pf;
			}
			else {
				UnityEngine.Debug.LogError("Error parsing " + __RewardQuantity2 + " Component: " + _strs_RewardQuantity2[_i2] + " parameter " + _i2 + " of variable _RewardQuantity2");
			}
		}
		this._RewardQuantity2.x = _fs_RewardQuantity2[0];
		this._RewardQuantity2.y = _fs_RewardQuantity2[1];
		this._Reward3 = __Reward3.Trim();
		string[] _strs_RewardQuantity3 = __RewardQuantity3.Split(",".ToCharArray(),System.StringSplitOptions.RemoveEmptyEntries);
		if(_strs_RewardQuantity3.Length != 2) {
			UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __RewardQuantity3);
		}
		float[] _fs_RewardQuantity3 = new float[_strs_RewardQuantity3.Length];
		for(int _i3=0; _i3<2; _i3++) {
			float _pf;
			if(float.TryParse(_strs_RewardQuantity3[_i3], out _pf)) {
				_fs_RewardQuantity3[_i3] = _pf;
			}
			else {
				UnityEngine.Debug.LogError("Error parsing " + __RewardQuantity3 + " Component: " + _strs_RewardQuantity3[_i3] + " parameter " + _i3 + " of variable _RewardQuantity3");
			}
		}
		this._RewardQuantity3.x = _fs_RewardQuantity3[0];
		this._RewardQuantity3.y = _fs_RewardQuantity3[1];
		this._Reward4 = __Reward4.Trim();
		string[] _strs_RewardQuantity4 = __RewardQuantity4.Split(",".ToCharArray(),System.StringSplitOptions.RemoveEmptyEntries);
		if(_strs_RewardQuantity4.Length != 2) {
			UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __RewardQuantity4);
		}
		float[] _fs_RewardQuantity4 = new float[_strs_RewardQuantity4.Length];
		for(int _i4=0; _i4<2; _i4++) {
			float _pf;
			if(float.TryParse(_strs_RewardQuantity4[_i4], out _pf)) {
				_fs_RewardQuantity4[_i4] = _pf;
			}
			else {
				UnityEngine.Debug.LogError("Error parsing " + __RewardQuantity4 + " Component: " + _strs_RewardQuantity4[_i4] + " parameter " + _i4 + " of variable _RewardQuantity4");
			}
		}
		this._RewardQuantity4.x = _fs_RewardQuantity4[0];
		this._RewardQuantity4.y = _fs_RewardQuantity4[1];
		// Slot 5. In every row below, slots 4 and 5 hold NONE with "0,0", which parses to a zero
		// vector.
		this._Reward5 = __Reward5.Trim();
		string[] _strs_RewardQuantity5 = __RewardQuantity5.Split(",".ToCharArray(),System.StringSplitOptions.RemoveEmptyEntries);
		if(_strs_RewardQuantity5.Length != 2) {
			UnityEngine.Debug.LogError("Incorrect number of parameters for Vector2 in " + __RewardQuantity5);
		}
		float[] _fs_RewardQuantity5 = new float[_strs_RewardQuantity5.Length];
		for(int _i5=0; _i5<2; _i5++) {
			float _pf;
			if(float.TryParse(_strs_RewardQuantity5[_i5], out _pf)) {
				_fs_RewardQuantity5[_i5] = _pf;
			}
			else {
				UnityEngine.Debug.LogError("Error parsing " + __RewardQuantity5 + " Component: " + _strs_RewardQuantity5[_i5] + " parameter " + _i5 + " of variable _RewardQuantity5");
			}
		}
		this._RewardQuantity5.x = _fs_RewardQuantity5[0];
		this._RewardQuantity5.y = _fs_RewardQuantity5[1];
	}

	// Return the number of columns
	public int Length
	{
		get 
		{
			// Ten columns: five reward names interleaved with five quantities, matching cases 0 to
			// 9 of GetStringDataByIndex.
			return 10;
		}
	}

	// Return the raw data as string for a column by index
	public string this[int i]
	{
		get 
		{
			// Delegates to GetStringDataByIndex, so an index outside 0–9 gives an empty string
			// rather than throwing.
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// Even indexes return reward names and odd indexes return quantities. Index 2k is Reward(k+1)
	/// and 2k+1 is its quantity, so index 5 is _RewardQuantity3.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		// Stays empty for any index outside 0–9, because the default case leaves it untouched.
		string __ret = string.Empty;
		switch (index) {
			// Reward1 : String
			case 0: 
				__ret = this._Reward1.ToString();
			break;
			// RewardQuantity1 : Vector2
			case 1: 
				// Vector2 columns come back in Unity's Vector2 text form, not as the original
				// "450,600" cell text.
				__ret = this._RewardQuantity1.ToString();
			break;
			// Reward2 : String
			case 2: 
				__ret = this._Reward2.ToString();
			break;
			// RewardQuantity2 : Vector2
			case 3: 
				__ret = this._RewardQuantity2.ToString();
			break;
			// Reward3 : String
			case 4: 
				__ret = this._Reward3.ToString();
			break;
			// RewardQuantity3 : Vector2
			case 5: 
				__ret = this._RewardQuantity3.ToString();
			break;
			// Reward4 : String
			case 6: 
				__ret = this._Reward4.ToString();
			break;
			// RewardQuantity4 : Vector2
			case 7: 
				__ret = this._RewardQuantity4.ToString();
			break;
			// Reward5 : String
			case 8: 
				__ret = this._Reward5.ToString();
			break;
			// RewardQuantity5 : Vector2
			case 9: 
				__ret = this._RewardQuantity5.ToString();
			break;
		default:
			break;
		}
		return __ret;
	}

	// Return the raw data as string for a column by name
	public string GetStringData(string colID)
	{
		// Column names are matched exactly and case-sensitively, without the leading underscore of
		// the fields. An unknown name returns an empty string.
		string __ret = string.Empty;
		switch (colID) {
			// Reward1 :  String
			case "Reward1":
				__ret = this._Reward1.ToString();
			break;
			// RewardQuantity1 :  Vector2
			case "RewardQuantity1":
				__ret = this._RewardQuantity1.ToString();
			break;
			// Reward2 :  String
			case "Reward2":
				__ret = this._Reward2.ToString();
			break;
			// RewardQuantity2 :  Vector2
			case "RewardQuantity2":
				__ret = this._RewardQuantity2.ToString();
			break;
			// Reward3 :  String
			case "Reward3":
				__ret = this._Reward3.ToString();
			break;
			// RewardQuantity3 :  Vector2
			case "RewardQuantity3":
				__ret = this._RewardQuantity3.ToString();
			break;
			// Reward4 :  String
			case "Reward4":
				__ret = this._Reward4.ToString();
			break;
			// RewardQuantity4 :  Vector2
			case "RewardQuantity4":
				__ret = this._RewardQuantity4.ToString();
			break;
			// Reward5 :  String
			case "Reward5":
				__ret = this._Reward5.ToString();
			break;
			// RewardQuantity5 :  Vector2
			case "RewardQuantity5":
				__ret = this._RewardQuantity5.ToString();
			break;
		default:
			break;
		}
		return __ret;
	}

	/// <summary>
	/// Builds one line of "{Column : value} " groups in column order, each followed by a space, so
	/// the result ends with a trailing space.
	/// </summary>
	public override string ToString()
	{
		string __ret = string.Empty;
		__ret += "{Reward1 : " + this._Reward1.ToString() + "} ";
		__ret += "{RewardQuantity1 : " + this._RewardQuantity1.ToString() + "} ";
		__ret += "{Reward2 : " + this._Reward2.ToString() + "} ";
		__ret += "{RewardQuantity2 : " + this._RewardQuantity2.ToString() + "} ";
		__ret += "{Reward3 : " + this._Reward3.ToString() + "} ";
		__ret += "{RewardQuantity3 : " + this._RewardQuantity3.ToString() + "} ";
		__ret += "{Reward4 : " + this._Reward4.ToString() + "} ";
		__ret += "{RewardQuantity4 : " + this._RewardQuantity4.ToString() + "} ";
		__ret += "{Reward5 : " + this._Reward5.ToString() + "} ";
		__ret += "{RewardQuantity5 : " + this._RewardQuantity5.ToString() + "} ";
		return __ret;
	}
}
/// <summary>
/// Singleton table of reward tiers keyed by rowIds; its only instance is obtained through Instance.
/// </summary>
public sealed class GameRewardLibrary : IGoogle2uDB  {
	/// <summary>
	/// Fifteen reward levels, each with EASY, NORMAL and HARD variants, for 45 members in all. Each
	/// member's ordinal is the index of its row in Rows, so this order must match the order in
	/// which the constructor adds rows.
	/// </summary>
	public enum rowIds {
		REWARD_1_EASY,
		REWARD_1_NORMAL,
		REWARD_1_HARD,
		REWARD_2_EASY,
		REWARD_2_NORMAL,
		REWARD_2_HARD,
		REWARD_3_EASY,
		REWARD_3_NORMAL,
		REWARD_3_HARD,
		REWARD_4_EASY,
		REWARD_4_NORMAL,
		REWARD_4_HARD,
		REWARD_5_EASY,
		REWARD_5_NORMAL,
		REWARD_5_HARD,
		REWARD_6_EASY,
		REWARD_6_NORMAL,
		REWARD_6_HARD,
		REWARD_7_EASY,
		REWARD_7_NORMAL,
		REWARD_7_HARD,
		REWARD_8_EASY,
		REWARD_8_NORMAL,
		REWARD_8_HARD,
		REWARD_9_EASY,
		REWARD_9_NORMAL,
		REWARD_9_HARD,
		REWARD_10_EASY,
		REWARD_10_NORMAL,
		REWARD_10_HARD,
		REWARD_11_EASY,
		REWARD_11_NORMAL,
		REWARD_11_HARD,
		REWARD_12_EASY,
		REWARD_12_NORMAL,
		REWARD_12_HARD,
		REWARD_13_EASY,
		REWARD_13_NORMAL,
		REWARD_13_HARD,
		REWARD_14_EASY,
		REWARD_14_NORMAL,
		REWARD_14_HARD,
		REWARD_15_EASY,
		REWARD_15_NORMAL,
		REWARD_15_HARD
	}

	/// <summary>
	/// rowNames lists the same 45 names in enum order. Rows is filled once by the constructor.
	/// Adding, removing or reordering its entries would break the ordinal-to-index mapping that
	/// every lookup relies on.
	/// </summary>
	public string[] rowNames = new string[]{"REWARD_1_EASY","REWARD_1_NORMAL","REWARD_1_HARD","REWARD_2_EASY","REWARD_2_NORMAL","REWARD_2_HARD","REWARD_3_EASY","REWARD_3_NORMAL","REWARD_3_HARD","REWARD_4_EASY","REWARD_4_NORMAL","REWARD_4_HARD","REWARD_5_EASY","REWARD_5_NORMAL","REWARD_5_HARD","REWARD_6_EASY","REWARD_6_NORMAL","REWARD_6_HARD","REWARD_7_EASY","REWARD_7_NORMAL","REWARD_7_HARD","REWARD_8_EASY","REWARD_8_NORMAL","REWARD_8_HARD","REWARD_9_EASY","REWARD_9_NORMAL","REWARD_9_HARD","REWARD_10_EASY","REWARD_10_NORMAL","REWARD_10_HARD","REWARD_11_EASY","REWARD_11_NORMAL","REWARD_11_HARD","REWARD_12_EASY","REWARD_12_NORMAL","REWARD_12_HARD","REWARD_13_EASY","REWARD_13_NORMAL","REWARD_13_HARD","REWARD_14_EASY","REWARD_14_NORMAL","REWARD_14_HARD","REWARD_15_EASY","REWARD_15_NORMAL","REWARD_15_HARD"};	public System.Collections.Generic.List<GameRewardLibraryRow> Rows;

	/// <summary>
	/// Private, so the only instance is the one created by the nested holder class.
	/// </summary>
	private GameRewardLibrary() {
		Rows = new System.Collections.Generic.List<GameRewardLibraryRow>();
		// Each call passes the row id and then five name/quantity pairs. Tiers step up from EASY
		// to HARD; at level 1, coins go 450–600, 500–800 and 800–1200, and gems go 1–3, 3–5 and
		// 5–7.
		Rows.Add(new GameRewardLibraryRow("REWARD_1_EASY", "CURRENCY_COIN", "450,600", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "1,3", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_1_NORMAL", "CURRENCY_COIN", "500,800", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "3,5", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_1_HARD", "CURRENCY_COIN", "800,1200", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "5,7", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_2_EASY", "CURRENCY_COIN", "450,600", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "1,3", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_2_NORMAL", "CURRENCY_COIN", "500,800", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "3,5", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_2_HARD", "CURRENCY_COIN", "800,1200", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "5,7", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_3_EASY", "CURRENCY_COIN", "450,600", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "1,3", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_3_NORMAL", "CURRENCY_COIN", "500,800", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "3,5", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_3_HARD", "CURRENCY_COIN", "800,1200", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "5,7", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_4_EASY", "CURRENCY_COIN", "450,600", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "1,3", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_4_NORMAL", "CURRENCY_COIN", "500,800", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "3,5", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_4_HARD", "CURRENCY_COIN", "800,1200", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "5,7", "NONE", "0,0", "NONE", "0,0"));
		// Coin ranges change at levels 5 and 10, and gem ranges change at levels 6 and 11. Booster
		// counts stay at 1–1, 1–2 and 1–3 for EASY, NORMAL and HARD at every level.
		Rows.Add(new GameRewardLibraryRow("REWARD_5_EASY", "CURRENCY_COIN", "600,800", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "1,3", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_5_NORMAL", "CURRENCY_COIN", "500,1000", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "3,5", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_5_HARD", "CURRENCY_COIN", "1000,1500", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "5,7", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_6_EASY", "CURRENCY_COIN", "600,800", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "3,8", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_6_NORMAL", "CURRENCY_COIN", "500,1000", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "8,12", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_6_HARD", "CURRENCY_COIN", "1000,1500", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "12,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_7_EASY", "CURRENCY_COIN", "600,800", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "3,8", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_7_NORMAL", "CURRENCY_COIN", "500,1000", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "8,12", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_7_HARD", "CURRENCY_COIN", "1000,1500", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "12,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_8_EASY", "CURRENCY_COIN", "600,800", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "3,8", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_8_NORMAL", "CURRENCY_COIN", "500,1000", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "8,12", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_8_HARD", "CURRENCY_COIN", "1000,1500", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "12,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_9_EASY", "CURRENCY_COIN", "600,800", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "3,8", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_9_NORMAL", "CURRENCY_COIN", "500,1000", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "8,12", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_9_HARD", "CURRENCY_COIN", "1000,1500", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "12,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_10_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "3,8", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_10_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "8,12", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_10_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "12,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_11_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "5,10", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_11_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "10,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_11_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "15,20", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_12_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "5,10", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_12_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "10,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_12_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "15,20", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_13_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "5,10", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_13_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "10,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_13_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "15,20", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_14_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "5,10", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_14_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "10,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_14_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "15,20", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_15_EASY", "CURRENCY_COIN", "800,1000", "RANDOM_BOOSTER", "1,1", "CURRENCY_GEM", "5,10", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_15_NORMAL", "CURRENCY_COIN", "1000,1400", "RANDOM_BOOSTER", "1,2", "CURRENCY_GEM", "10,15", "NONE", "0,0", "NONE", "0,0"));
		Rows.Add(new GameRewardLibraryRow("REWARD_15_HARD", "CURRENCY_COIN", "1300,1800", "RANDOM_BOOSTER", "1,3", "CURRENCY_GEM", "15,20", "NONE", "0,0", "NONE", "0,0"));
	}

	// Singleton handling
	class NestedGameRewardLibrary
	{
		// Inline initialization
		internal static readonly GameRewardLibrary instance = new GameRewardLibrary();
	}

	/// <summary>
	/// Returns the holder's static readonly instance. The runtime runs the holder's type
	/// initializer once, so every caller gets the same object, fully built before its first use.
	/// </summary>
	public static GameRewardLibrary Instance
	{
		get
		{
			return NestedGameRewardLibrary.instance;
		}
	}	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		// Stays null when the name cannot be parsed.
		IGoogle2uRow _gen_row = null;
		try 
		{
			// Enum.Parse turns a name like "REWARD_3_HARD" into its member, whose ordinal 8 is
			// then the Rows index. Matching is case-sensitive. An unknown name throws
			// ArgumentException, and a null name throws ArgumentNullException, which derives from
			// it, so both are logged and null is returned.
			_gen_row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch(System.ArgumentException)
		{
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return _gen_row;
	}

	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow _gen_row = null;
		try
		{
			
			// Casts the member straight to its ordinal and indexes Rows, so REWARD_1_HARD gives
			// Rows[2].
			_gen_row = Rows[(int)in_RowID];
		}
		catch (System.Collections.Generic.KeyNotFoundException ex)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return _gen_row;
		}

	public GameRewardLibraryRow GetRow(rowIds in_RowID)
	{
		GameRewardLibraryRow _row = null;
		try 
		{
			// Same lookup as GetGenRow(rowIds), but typed as GameRewardLibraryRow, so callers can
			// read fields like _RewardQuantity1 without a cast.
			_row = Rows[(int)in_RowID];
		}
		catch (System.Collections.Generic.KeyNotFoundException ex)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return _row;
	}

	public GameRewardLibraryRow GetRow(string in_RowString)
	{
		GameRewardLibraryRow _row = null;
		try 
		{
			// Parses the name to its ordinal as GetGenRow(string) does. For a name that is not a
			// member, it logs and returns null, so callers must check the result.
			_row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch(System.ArgumentException)
		{
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return _row;
	}
}
}
