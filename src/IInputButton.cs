/// <summary>
/// A button on an input device.
/// </summary>
public interface IInputButton : IInputCollection, IInputElement
{
	/// <summary>
	/// The name of the button.
	/// </summary>
	string Name { get; }

	/// <summary>
	/// Returns true if the button was just pressed down on the last frame.
	/// </summary>
	/// <returns><c>true</c>, if down was deed, <c>false</c> otherwise.</returns>
	bool Down();

	/// <summary>
	/// Returns true if the button was released on the last frame.
	/// </summary>
	/// <returns><c>true</c>, if up was ued, <c>false</c> otherwise.</returns>
	bool Up();

	/// <summary>
	/// Returns the pressed state of the button.
	/// </summary>
	/// <returns><c>true</c>, if value was ued, <c>false</c> otherwise.</returns>
	bool Value();

	/// <summary>
	/// Returns true if it is a common button, one that the menu mapping can work with.
	/// </summary>
	/// <returns><c>true</c>, if is basic was ed, <c>false</c> otherwise.</returns>
	bool IsBasic();
}
