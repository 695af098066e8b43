/// <summary>
/// Called when the camera precalculation must be done again.
/// </summary>
public delegate void DRecalculate();
