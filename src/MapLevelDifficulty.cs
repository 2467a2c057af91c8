public enum MapLevelDifficulty
{
	EASY = 0,
	NORMAL,
	HARD,
	VERY_EASY
}
