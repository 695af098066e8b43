/// <summary>
/// Called when a future fails.
/// </summary>
public delegate void AsyncFailureResponseCallback(CAsyncErrorObject error);
