public enum EScaleFunction
{
	/// <summary>
	/// How X and Y scale are combined into one factor.
	/// </summary>
	None,
	Average,	// arithmetic mean
	Geometric,
	Max,
	Min,
	X,			// use X scale for the function
	Y			// use Y scale for the function
}
