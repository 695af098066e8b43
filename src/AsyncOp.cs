/// <summary>
/// Work run later by CallAsync.
/// </summary>
public delegate void AsyncOp();
