/// <summary>
/// Internal callback with no parameters that returns nothing.
/// </summary>
internal delegate void Unseter();
