/// <summary>
/// Distance heuristic choices; None is last, so Manhattan is the default.
/// </summary>
public enum Heuristic
{
	Manhattan,
	DiagonalManhattan,
	Euclidean,
	None
}
