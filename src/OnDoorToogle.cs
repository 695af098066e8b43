/// <summary>
/// Callback for a door toggle, given one boolean value.
/// </summary>
public delegate void OnDoorToogle(bool val);
