/// <summary>
/// Camera animation source: clip-based, path-based or rotation only, numbered 0 to 2.
/// </summary>
public enum ECameraAnimationType
{
	CLIP_BASED,
	PATH_BASED,
	ROTATION_ONLY
}
