public enum GameItemBooster
{
	BOMB,
	POWER_SERUM,
	GEM
}
