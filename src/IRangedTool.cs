/// <summary>
/// Tool exposing its range as a float.
/// </summary>
public interface IRangedTool
{
	float GetRange();
}
