/// <summary>
/// Async result holder: IsReady polls, and completion, failure and success callbacks are settable.
/// </summary>
public interface IFuture
{
	AsyncResponseCallback OnCompletion
	{
		get;
		set;
	}

	AsyncFailureResponseCallback OnFailure
	{
		get;
		set;
	}

	AsyncSuccessResponseCallback OnSuccess
	{
		get;
		set;
	}

	bool IsReady();

	CAsyncResponse AsyncResponseObject
	{
		get;
		set;
	}
}
