using Google2u;
using Xunit;

namespace Game.Tests
{
	public class DataTests
	{
		[Fact]
		public void HeroStatsRiseWithLevelAndVillainStatsAreFound()
		{
			StatLibraryRow level1 = DataManager.GetCurrentSuperheroStat(SuperheroLibrary.rowIds.HOT_FIRE, 1);
			StatLibraryRow level3 = DataManager.GetCurrentSuperheroStat(SuperheroLibrary.rowIds.HOT_FIRE, 3);

			Assert.True(level3._Health > level1._Health);
			Assert.True(level3._Damage > level1._Damage);
			Assert.True(DataManager.GetCurrentVillainStat(VillainLibrary.rowIds.ALIEN, 1)._Health > 0);
		}
	}
}
