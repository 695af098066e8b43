/// <summary>
/// Callback that receives a rules semaphore as its only argument.
/// </summary>
public delegate void LockCallback(IRulesSemaphore s);
