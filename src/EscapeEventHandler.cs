/// <summary>
/// Callback type with no parameters and no result, named for escape.
/// </summary>
public delegate void Escaped();
