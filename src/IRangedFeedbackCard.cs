/// <summary>
/// Card exposing a float radius.
/// </summary>
public interface IRangedFeedbackCard
{
	float GetRadius();
}
