public enum MapLevelStarAchievement
{
	NONE = -1,
	STAR_1,
	STAR_2,
	STAR_3
}
