public enum EFrustrumPlane
{
	/// <summary>
	/// Iteration range over the planes is [K_BEGIN, K_END), which gives four planes.
	/// </summary>
	K_BEGIN = K_TOP,
	K_TOP    = 0, // b = 1.0F, a = 1.0F, d = 1.0F,
	K_BOTTOM = 1, // b = 1.0F, a =-1.0F, d = 1.0F,
	K_LEFT   = 2, // c = 1.0F, a = 1.0F, d = 1.0F,
	K_RIGHT  = 3, // c =-1.0F, a = 1.0F, d = 1.0F,

	K_END    = 4
};
