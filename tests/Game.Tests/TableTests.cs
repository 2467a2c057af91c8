using Google2u;
using Xunit;

namespace Game.Tests
{
	public class TableTests
	{
		[Fact]
		public void HeroRowFoundByNameGivesItsValues()
		{
			SuperheroLibraryRow row = SuperheroLibrary.Instance.GetRow("FROZEN_ICE");

			Assert.Equal(10, row._Cost);
			Assert.Equal(2, row._UnlockLevel);
			Assert.Equal("FrozenIce", row._PrefabName);
		}
	}
}
