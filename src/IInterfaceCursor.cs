/// <summary>
/// A UI cursor that belongs to a profile and an input and moves between widgets.
/// </summary>
public interface IInterfaceCursor
{
	CWidget NavigableWidget
	{
		get;
	}

	bool HasProfile(IProfile p);

	bool HasInput(IInput p);

	IProfile LastActionProfile
	{
		get;
	}

	CWidget SelectedWidget
	{
		get;
	}

	/// <summary>
	/// Tells whether control may pass to another input device.
	/// </summary>
	bool CanChangeToInput(IInput input);

	EHotKey HotKeysType
	{
		get;
	}

	/// <summary>
	/// Returns whether the widget was selected.
	/// </summary>
	bool Select(CWidget w);

	/// <summary>
	/// This will return true if the widget selected by this cursor still exists AND is selected by this cursor and has the same profile id.
	/// </summary>
	/// <returns><c>true</c>, if consitent was ised, <c>false</c> otherwise.</returns>
	bool IsConsitent();
}
