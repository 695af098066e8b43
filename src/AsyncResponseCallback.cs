/// <summary>
/// Called when a future completes, with its success or error object.
/// </summary>
public delegate void AsyncResponseCallback(CAsyncResponse response);
