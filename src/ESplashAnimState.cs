/// <summary>
/// Splash phases in order: FadeIn at 0, MainLoop at 1, FadeOut at 2.
/// </summary>
public enum ESplashAnimState
{
	FadeIn,
	MainLoop,
	FadeOut
};
