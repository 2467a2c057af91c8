public enum GameResult
{
	WIN,
	LOSE
}
