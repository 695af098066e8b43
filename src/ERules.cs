public enum ERules
{
	/// <summary>
	/// ALL comes first to mean every action the rules gate.
	/// </summary>
	ALL,
	WALK,
	TURN,
	ATTACK,
	MOVE,
	CAST,
	ROLL,
	GRAB,
	RIDE,
	THROW,
	INTERACT,
	/// <summary>
	/// Rules that only hold a lock: NONE gates no action, DESTROY_DELAY is held while a dead actor
	/// tears down, ACTOR_CAN_CHANGE_VEHICLE while a rider is seated.
	/// </summary>
	NONE,
	DESTROY_DELAY,
	ACTOR_CAN_CHANGE_VEHICLE
}
