public enum MapLevelStarAchievement
{
	NONE,
	STAR_1,
	STAR_2,
	STAR_3
}
