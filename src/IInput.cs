using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An abstraction for input of a player. It supports a pre-defined list of inputs and you can map them inside your code to the actions that define a player input on a game.
/// It can be used by a local player and a remote player.
/// </summary>
public interface IInput
{
	/// <summary>
	/// Set when the device is connected; a remote input may report this differently.
	/// </summary>
	bool IsConnected
	{
		get;
	}

	/// <summary>
	/// If the input is in use by some else. Very useful when you have more than one input and you don't want a "alien" input move your character.
	/// </summary>
	/// <value><c>true</c> if in use; otherwise, <c>false</c>.</value>
	bool InUse
	{
		get;
		set;
	}

	/// <summary>
	/// If the input is locked, not to receive new values.
	/// </summary>
	/// <param name="val">If set to <c>true</c> val.</param>
	void Lock(bool val);

	/// <summary>
	/// Buttons and axes are also listed together as elements; each element can be turned into a
	/// button or an axis.
	/// </summary>
	IList<IInputButton> GetMyButtons();

	IList<IInputAxis> GetMyAxis();

	IList<IInputElement> GetMyElements();

	/// <summary>
	/// Returns a copy of the current gameplay mapping.
	/// </summary>
	/// <returns>The gameplay mapping.</returns>
	CInputMapping GetGameplayMapping();

	/// <summary>
	/// Returns a copy of the current menu mapping.
	/// </summary>
	/// <returns>The menu mapping.</returns>
	CInputMapping GetMenuMapping();

	/// <summary>
	/// Sets the gameplay mapping.
	/// </summary>
	/// <param name="mapping">Mapping.</param>
	void SetGameplayMapping(CInputMapping mapping);

	/// <summary>
	/// Sets the menu mapping.
	/// </summary>
	/// <param name="mapping">Mapping.</param>
	void SetMenuMapping(CInputMapping mapping);

	/// <summary>
	/// Restores both the gameplay and the menu mapping to their defaults.
	/// </summary>
	void SetDefaultMappings();

	/// <summary>
	/// Returns the value of the gameplay Axis.
	/// </summary>
	/// <returns>The axis.</returns>
	/// <param name="axis">Axis.</param>
	Vector2 GetAxis(EInputAxis axis);

	/// <summary>
	/// Returns if the gameplay button is released.
	/// </summary>
	/// <returns><c>true</c>, if button up was gotten, <c>false</c> otherwise.</returns>
	/// <param name="btn">Button.</param>
	bool GetButtonUp(EInputButtons btn);

	/// <summary>
	/// Returns if the gameplay button is pressed.
	/// </summary>
	/// <returns><c>true</c>, if button down was gotten, <c>false</c> otherwise.</returns>
	/// <param name="btn">Button.</param>
	bool GetButtonDown(EInputButtons btn);

	/// <summary>
	/// Returns the pressed state of the gameplay button.
	/// </summary>
	/// <returns><c>true</c>, if button value was gotten, <c>false</c> otherwise.</returns>
	/// <param name="btn">Button.</param>
	bool GetButtonValue(EInputButtons btn);

	/// <summary>
	/// If any button in the menu mapping is pressed, returns true.
	/// </summary>
	/// <returns><c>true</c>, if button was anyed, <c>false</c> otherwise.</returns>
	bool AnyButton();

	/// <summary>
	/// If any button in the menu mapping was pressed, returns true.
	/// </summary>
	/// <returns><c>true</c>, if button down was anyed, <c>false</c> otherwise.</returns>
	bool AnyButtonDown();

	/// <summary>
	/// Returns true if the input is Mouse+Keyboard based.
	/// </summary>
	/// <returns><c>true</c>, if is mouse keyboard is mouse keyboard, <c>false</c> otherwise.</returns>
	bool isMouseKeyboard();
}
