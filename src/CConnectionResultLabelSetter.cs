/*
 * Each frame, shows the connection test result in yellow, labelled partial until testing is done.
 */
using UnityEngine;

public class CConnectionResultLabelSetter : CBaseWidgetComponent<CLabel>
{
	void Update()
	{
		Widget.TextCode = CConnectionTest.DoneTesting ? "<Connection Test Result: " + CConnectionTest.Result : "<Connection Test Partial Result: " + CConnectionTest.Result;
		Color color = Color.yellow;
		Widget.m_label.m_color = color;
	}
}
