/// <summary>
/// Page model applied to a widget, with a round-icon flag.
/// </summary>
public interface IPageModel
{
	bool RoundIcon
	{
		get;
	}

	void Apply(CWidget w);

	void SetWidget(CWidget w);
}
