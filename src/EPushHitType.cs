public enum EPushHitType
{
	/// <summary>
	/// Shape of a push applied by a hit.
	/// </summary>
	RADIAL_PUSH,		/// push at a radius
	FORWARD,			/// push forward
	RADIAL_PULL,		/// pull at a direction
	INTERACT			/// enemies interct randomly with each other
}
