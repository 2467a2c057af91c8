namespace Google2u {
/// <summary>
/// This row holds just one column, the hero's name.
/// </summary>
[System.Serializable]
public class HeroTypeRow : IGoogle2uRow {
	// Name
	public string _Name;

	// Row constructor
	public HeroTypeRow (string __GOOGLEFU_ID, string __Name) {
		// The name must be non-null, because it is trimmed.
		this._Name = __Name.Trim();
	}

	// Return the number of columns
	public int Length
	{
		get 
		{
			return 1;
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

	/// <summary>
	/// Only index 0 returns data. Any other index returns an empty string.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		string __ret = string.Empty;
		switch (index) {
			// Name : String
			case 0: 
				__ret = this._Name.ToString();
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
		default:
			break;
		}
		return __ret;
	}

	public override string ToString()
	{
		string __ret = string.Empty;
		__ret += "{Name : " + this._Name.ToString() + "} ";
		return __ret;
	}
}
}
