/// <summary>
/// Async error object that produces a fixed text saying not all seats are ready.
/// </summary>
public class CNotEveryoneReady : CAsyncErrorObject 
{	
	public CNotEveryoneReady() {}

	public override string ToString()
	{
		return "Not all Seats are ready";
	}
}
