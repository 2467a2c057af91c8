public enum ActorControlButtonType
{
	UPGRADE,
	SKILL,
	SELL
}
