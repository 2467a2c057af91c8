public enum LoopAudio
{
	NONE
}
