/*
 * Sets the label once, at start, to a fixed version string.
 */
using UnityEngine;

public class CGameVersionLabelSetter : CBaseWidgetComponent<CLabel>
{
	void Start()
	{
		Widget.TextCode = "< v1.1.6567.0";
		return;
	}
}
