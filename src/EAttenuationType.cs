/// <summary>
/// Attenuation curves: none, or linear or quadratic, each rising or falling.
/// </summary>
public enum EAttenuationType
{
	None,
	LinearUp,
	LinearDown,
	QuadraticUp,
	QuadraticDown
}
