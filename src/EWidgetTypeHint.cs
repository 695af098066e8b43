/// <summary>
/// Widget context hint; DEFAULT is last, so INGAME is zero.
/// </summary>
public enum EWidgetTypeHint
{
	INGAME,
	CINEMATIC,
	MENU,
	DEFAULT
}
