public enum TeamType
{
	None,
	Superhero,
	Villain
}
