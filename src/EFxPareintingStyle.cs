/// <summary>
/// Picks whether tracked particles stay in world space or follow the parent transform.
/// </summary>
public enum EFxPareintingStyle
{
	FREE,		// tracked particles are placed and oriented in world space
	PARENT,
	PARENT_NO_ROTATION
}
