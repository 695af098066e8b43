/*
 * Tester state with enter, update and exit hooks, an owner, and a selection rect.
 */
using UnityEngine;

internal interface IRTSTesterState
{
	void OnEnter();

	void Update();

	void OnExit();

	void SetOwner(CRTSTester tester);

	Rect GetSelectionRect();
}
