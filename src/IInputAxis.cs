using UnityEngine;

/// <summary>
/// An axis on an input device.
/// </summary>
public interface IInputAxis : IInputCollection, IInputElement
{
	/// <summary>
	/// The name of the axis.
	/// </summary>
	string Name { get; }

	/// <summary>
	/// Returns the current value of the axis.
	/// </summary>
	/// <returns>The value.</returns>
	Vector2 Value();

	/// <summary>
	/// Returns the current raw value of the axis.
	/// </summary>
	/// <returns>The value.</returns>
	Vector2 RawValue();

	/// <summary>
	/// Returns true if it is a common button, one that the menu mapping can work with.
	/// </summary>
	/// <returns><c>true</c>, if is basic was ised, <c>false</c> otherwise.</returns>
	bool IsBasic();
}
