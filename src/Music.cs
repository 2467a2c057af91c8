public enum Music
{
	NONE,
	MUSIC_1,
	MUSIC_2,
	MUSIC_3,
	MUSIC_4
}
