/// <summary>
/// Input element viewable as either a button or an axis.
/// </summary>
public interface IInputElement
{
	IInputButton AsButton();

	IInputAxis AsAxis();
}
