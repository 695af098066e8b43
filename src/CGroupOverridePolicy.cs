using System;
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// Allows up to m_maxInstances playing sounds; Override priority sounds always pass and fade out the
/// oldest.
/// </summary>
public class CGroupOverridePolicy : IRegulatorPolicy
{
	private int m_maxInstances;
	private float m_fadeTime;

	private List<CFxInstance> m_list;

	public CGroupOverridePolicy(int p_maxInstances, float p_fadeTime)
	{
		m_maxInstances = p_maxInstances;
		m_fadeTime = p_fadeTime;

		m_list = new List<CFxInstance>(m_maxInstances); // Performance hack
	}


	public float CheckPolicy(CFxInstance p_instance, float p_intensity)
	{
		// Example: max 3 with 3 playing refuses a normal sound but admits an Override one.
		if (m_list.Count < m_maxInstances || p_instance.m_overridePriority == EOverridePriority.Override)
			return p_intensity;
		else
			return 0;
	}

	public void CommitPolicy(CFxInstance p_instance, float p_finalIntensity)
	{
		if (m_list.Count >= m_maxInstances)
		{
			// Oldest first, since new instances are appended at the end.
			m_list[0].FadeOut(m_fadeTime);
			m_list.RemoveAt(0);
		}
		m_list.Add(p_instance);
	}

	/// <summary>
	/// Must be reported on stop, or finished sounds keep counting toward the limit.
	/// </summary>
	public void ReportStopped(CFxInstance p_instance) { m_list.Remove(p_instance); }

	public void ClearState() { m_list.Clear(); }


}
