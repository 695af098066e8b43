/// <summary>
/// Ways a color can combine: none, multiply, additive or subtractive; None is 0.
/// </summary>
public enum EColorInfluence
{
	None,
	Multiply,
	Aditive,
	Subtractive
}
