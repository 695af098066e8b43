/*
 * Gives each listed widget the same desired color, always at 0.25 alpha.
 */
using System.Collections.Generic;
using UnityEngine;

public class CRepresentativeColor : MonoBehaviour
{
	public List<CWidget> m_widgets;

	public void SetColor(Color color)
	{
		foreach (var wid in m_widgets)
		{
			wid.m_desiredColor = color;
			wid.m_desiredColor.a = 0.25f;
		}
	}
}
