public enum InGameAlertType
{
	ERROR,
	MESSAGE,
	WARNING
}
