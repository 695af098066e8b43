/// <summary>
/// Pattern repeating rule
/// </summary>
public enum EPatternType
{
	/// <summary>
	/// How a pattern fills a larger area: tile it, or scale along one or both axes.
	/// </summary>
	Repeat,
	ScaleX,
	ScaleY,
	ScaleBoth
};
