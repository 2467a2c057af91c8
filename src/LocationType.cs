public enum LocationType
{
	Platform,
	Lane
}
