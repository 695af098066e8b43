/// <summary>
/// Selectable element with activation, selection, OK and four directional moves, each reporting a
/// bool.
/// </summary>
public interface ISelectable
{
	void Activate();

	void Deactivate();

	bool IsActive();

	bool Select();

	bool Unselect();

	bool OK();

	bool Left();

	bool Right();

	bool Up();

	bool Down();
}
