/// <summary>
/// Effect states from PreBaking to Stopped; PreBaking is the zero default.
/// </summary>
public enum FxStates
{
	PreBaking,
	Delaying,
	Playing,
	Fading,
	Stopped
}
