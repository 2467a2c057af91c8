public enum HeroBuildType
{
	NONE,
	LAND,
	PLATFORM
}
