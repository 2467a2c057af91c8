public enum ActorState
{
	Idle,
	Move,
	NormalAttack,
	SpecialAttack,
	Buff,
	Die,
	Revive
}
