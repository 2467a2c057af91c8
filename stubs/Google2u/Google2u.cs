// Stand-in for Google2u's runtime interfaces: the two contracts that the generated tables implement.
namespace Google2u
{
	public interface IGoogle2uRow
	{
		string GetStringData(string in_colID);
	}

	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string in_rowString);
	}
}
