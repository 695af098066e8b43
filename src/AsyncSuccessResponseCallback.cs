/// <summary>
/// Called when a future succeeds.
/// </summary>
public delegate void AsyncSuccessResponseCallback(CAsyncSuccessObject success);
