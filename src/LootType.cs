public enum LootType
{
	HeroPoint
}
