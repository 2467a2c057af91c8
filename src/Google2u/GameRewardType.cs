/*
 * Holds the fixed list of reward kinds, each with a display name, a description and a sprite name,
 * and looks one up by rowIds value or by name. GameRewardType builds the seven rows once, in
 * rowIds order, in a private constructor reached only through Instance, so a member's ordinal is
 * its Rows index. GameRewardTypeRow trims its three cells and returns them as strings by column
 * index or by column name.
 */
namespace Google2u {
[System.Serializable]
public class GameRewardTypeRow : IGoogle2uRow {
	// Name
	public string _Name;
	// Description
	public string _Description;
	// SpriteName
	public string _SpriteName;

	// Row constructor
	public GameRewardTypeRow (string __GOOGLEFU_ID, string __Name, string __Description, string __SpriteName) {
		// The id argument is discarded; only the three trimmed cells are kept.
		this._Name = __Name.Trim();
		this._Description = __Description.Trim();
		this._SpriteName = __SpriteName.Trim();
	}

	// Return the number of columns
	public int Length
	{
		get 
		{
			// Three columns: index 0 is Name, 1 is Description and 2 is SpriteName. Any other
			// index, or an unknown column name, yields an empty string.
			return 3;
		}
	}

	// Return the raw data as string for a column by index
	public string this[int i]
	{
		get 
		{
			return GetStringDataByIndex(i);
		}
	}

	public string GetStringDataByIndex(int index)
	{
		string __ret = string.Empty;
		switch (index) {
			// Name : String
			case 0: 
				__ret = this._Name.ToString();
			break;
			// Description : String
			case 1: 
				__ret = this._Description.ToString();
			break;
			// SpriteName : String
			case 2: 
				__ret = this._SpriteName.ToString();
			break;
		default:
			break;
		}
		return __ret;
	}

	// Return the raw data as string for a column by name
	public string GetStringData(string colID)
	{
		string __ret = string.Empty;
		switch (colID) {
			// Name :  String
			case "Name":
				__ret = this._Name.ToString();
			break;
			// Description :  String
			case "Description":
				__ret = this._Description.ToString();
			break;
			// SpriteName :  String
			case "SpriteName":
				__ret = this._SpriteName.ToString();
			break;
		default:
			break;
		}
		return __ret;
	}

	public override string ToString()
	{
		string __ret = string.Empty;
		// For the grenade row this gives "{Name : Grenade} {Description : Damage enemies in an
		// area.} {SpriteName : rewards_bomb} ", with a trailing space.
		__ret += "{Name : " + this._Name.ToString() + "} ";
		__ret += "{Description : " + this._Description.ToString() + "} ";
		__ret += "{SpriteName : " + this._SpriteName.ToString() + "} ";
		return __ret;
	}
}
public sealed class GameRewardType : IGoogle2uDB  {
	/// <summary>
	/// Seven kinds. These names are the reward cells used in GameRewardLibrary's rows. Each ordinal
	/// is the Rows index, so a new member must be added both here and in the constructor at the
	/// same position.
	/// </summary>
	public enum rowIds {
		NONE,
		BOOSTER_BOMB,
		BOOSTER_POWER_SERUM,
		BOOSTER_GEM_SERUM,
		RANDOM_BOOSTER,
		CURRENCY_COIN,
		CURRENCY_GEM
	}

	public string[] rowNames = new string[]{"NONE","BOOSTER_BOMB","BOOSTER_POWER_SERUM","BOOSTER_GEM_SERUM","RANDOM_BOOSTER","CURRENCY_COIN","CURRENCY_GEM"};	public System.Collections.Generic.List<GameRewardTypeRow> Rows;

	private GameRewardType() {
		Rows = new System.Collections.Generic.List<GameRewardTypeRow>();
		// NONE and RANDOM_BOOSTER use the text "None" as their sprite name, unlike the rewards_
		// names of the other kinds.
		Rows.Add(new GameRewardTypeRow("NONE", "None", "No reward.", "None"));
		Rows.Add(new GameRewardTypeRow("BOOSTER_BOMB", "Grenade", "Damage enemies in an area.", "rewards_bomb"));
		Rows.Add(new GameRewardTypeRow("BOOSTER_POWER_SERUM", "Power Serum", "Increase heroes 10 % power.", "rewards_power_serum"));
		Rows.Add(new GameRewardTypeRow("BOOSTER_GEM_SERUM", "Super Hero Points", "Extra 10 Hero Points.", "rewards_gems_pack"));
		Rows.Add(new GameRewardTypeRow("RANDOM_BOOSTER", "Random Booster", "Random one of the booster.", "None"));
		Rows.Add(new GameRewardTypeRow("CURRENCY_COIN", "Game Coin", "Basic game currency.", "rewards_coins"));
		Rows.Add(new GameRewardTypeRow("CURRENCY_GEM", "Game Gem", "Premium game currency.", "rewards_upgrade_gems"));
	}

	// Singleton handling
	class NestedGameRewardType
	{
		// Inline initialization
		internal static readonly GameRewardType instance = new GameRewardType();
	}

	/// <summary>
	/// Same holder-class singleton as GameRewardLibrary: one instance, built before its first use.
	/// </summary>
	public static GameRewardType Instance
	{
		get
		{
			return NestedGameRewardType.instance;
		}
	}	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow _gen_row = null;
		try 
		{
			// A name such as "CURRENCY_GEM" parses to ordinal 6 and returns Rows[6]. An unknown or
			// null name is logged and gives null.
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
			
			_gen_row = Rows[(int)in_RowID];
		}
		catch (System.Collections.Generic.KeyNotFoundException ex)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return _gen_row;
		}

	public GameRewardTypeRow GetRow(rowIds in_RowID)
	{
		GameRewardTypeRow _row = null;
		try 
		{
			_row = Rows[(int)in_RowID];
		}
		catch (System.Collections.Generic.KeyNotFoundException ex)
		{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return _row;
	}

	public GameRewardTypeRow GetRow(string in_RowString)
	{
		GameRewardTypeRow _row = null;
		try 
		{
			// Typed variant of the string lookup. A reward name from GameRewardLibrary, such as
			// "RANDOM_BOOSTER", resolves here to Rows[4].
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
