/// <summary>
/// A spacer that, when itself clicked, takes the cursor's selection and skips the click.
/// </summary>
public class CRadioSpacer : CSpacer
{
	protected override void BeforeAwake()
	{
		base.BeforeAwake();
		AddEventListener(this);
	}

	protected void CMouseClickEvent(CMouseClickEvent ev)
	{
		if (ev.GetSender() == this)
		{
			CInterfaceCursorProvider.GetRelatedCursor(this).Select(this);
			ev.Skip();
		}
	}
}
