namespace Google2u
{
	/// <summary>
	/// Each value is the 1-based line of its text in Resources/Languages/en/stringtable.txt, read
	/// through StringTable.GetString.
	/// </summary>
	public enum ErrorType
	{
		// Line 58: "No {0} left!", {0} being the booster's name.
		NOT_ENOUGH_BOOSTER = 58,
	}
}
