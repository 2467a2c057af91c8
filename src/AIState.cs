public enum AIState
{
	DoNothing,
	Scout,
	SpotTarget,
	ChaseTarget,
	DoActionOnTarget,
	BackToOriginalPlace,
	MoveToDestination
}
