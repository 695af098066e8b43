/*
 * Image box content: draws within a rect and mask, handles clicks and hover.
 */
using UnityEngine;

public interface IImageBoxModel
{
	void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask);

	bool Click(ref Vector2 onScreenPoint);

	void MouseIn();

	void MouseOut();

	Rect GetLastDrawnArea();
}
