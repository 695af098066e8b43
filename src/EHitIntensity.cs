/// <summary>
/// Hit strengths rise from NONE at 0 to HEAVY_HIT at 3.
/// </summary>
public enum EHitIntensity
{
	NONE,
	LIGHT_HIT,
	MEDIUM_HIT,
	HEAVY_HIT
}
