/*
 * Holds announcement text and fade-in, stay and fade-out timings, each 0.5 by default, on a design
 * changer.
 */
using UnityEngine;

public class CAnnoucementChanger : CDesignChanger
{
	public string m_text = "Default";
	public float m_fadeInTime = 0.5f;
	public float m_stayTime = 0.5f;
	public float m_fadeOutTime = 0.5f;

	override protected void Apply(GameObject caller)
	{
	}
}
