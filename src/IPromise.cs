/// <summary>
/// Promise side of a future: Trigger delivers a response; GetTicket returns a byte.
/// </summary>
public interface IPromise
{
	void Trigger(CAsyncResponse r);

	IFuture GetFuture();

	byte GetTicket();
}
