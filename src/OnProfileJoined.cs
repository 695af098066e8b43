/// <summary>
/// Callback receiving the profile that joined.
/// </summary>
public delegate void OnProfileJoined(IProfile profile);
