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
	INTERACT
}
