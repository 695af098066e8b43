/*
 * Holds a GUI style, set together with an integer distance.
 */
using UnityEngine;

public interface IStylized
{
	void SetStyle(int distance, GUIStyle style);

	GUIStyle GetStyle();
}
