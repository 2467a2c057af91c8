public enum FaceDirection
{
	None,
	Up,
	Down,
	Left,
	Right,
	UpRight,
	UpLeft,
	DownRight,
	DownLeft
}
