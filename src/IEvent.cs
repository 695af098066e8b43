/// <summary>
/// Event that can be skipped, asked whether it was, and reports its sender widget.
/// </summary>
public interface IEvent
{
	void Skip();

	bool IsSkipped();

	CWidget GetSender();
}
