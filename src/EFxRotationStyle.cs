/// <summary>
/// Picks the space in which effect rotations are applied.
/// </summary>
public enum EFxRotationStyle
{
	FOLLOW_LOCAL,	// rotations happen locally on the object
	GLOBAL			// rotations happen by default on world matrix
					//(orientations from tracker may need offsetting to model reference)
}
