/// <summary>
/// Callback receiving an AstarPath script object.
/// </summary>
public delegate void OnScanDelegate(AstarPath script);
