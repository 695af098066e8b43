/*
 * At start, sets the label to the prefix plus a random number from 0 up to m_maxNumber - 1,
 * formatted; with a maximum of 5 and D2 this gives 00 to 04.
 */
using UnityEngine;

public class CRandomTextCode : CBaseWidgetComponent<CLabel>
{
	static System.Random RND = new System.Random();
	public string m_textCodePrefix;
	public int m_maxNumber = 1;
	public string m_format = "D2";
	
	private void Start()
	{
		// Max(1, …) keeps the range non-empty, so a maximum of zero or below always yields 0.
		Widget.TextCode = m_textCodePrefix + RND.Next(Mathf.Max(1, m_maxNumber)).ToString(m_format);
	}
}
