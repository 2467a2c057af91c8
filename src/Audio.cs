public enum Audio
{
	NONE = 0,
	_None = 0,
	SOUND_1,
	SOUND_2
}
