/// <summary>
/// Settings events valued in order: OK at 0, Next at 1, Previous at 2.
/// </summary>
public enum ESettingsEventType
{
	OK,
	Next,
	Previous
}
