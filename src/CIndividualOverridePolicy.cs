/*
 * Enforces the instance limit separately for each resource ID by keeping one group override policy
 * per ID. With a limit of 2, two copies of one sound and two of another can all play at once.
 */
using System;
using System.Collections;
using UnityEngine;

public class CIndividualOverridePolicy : IRegulatorPolicy
{
	private float m_fadeTime;
	private int m_maxInstances;

	private Hashtable m_hash;

	private CGroupOverridePolicy m_lastPolicy;

	public CIndividualOverridePolicy(int p_maxInstances, float p_fadeTime)
	{
		m_maxInstances = p_maxInstances;
		m_fadeTime = p_fadeTime;
		m_hash = new Hashtable();
	}


	public float CheckPolicy(CFxInstance p_instance, float p_intensity)
	{
		// An unknown ID yields null from the Hashtable, which triggers creation of a new policy
		// below.
		m_lastPolicy = (CGroupOverridePolicy)m_hash[p_instance.GetResourceID()];

		if (m_lastPolicy == null) // First time
		{
			m_lastPolicy = new CGroupOverridePolicy(m_maxInstances, m_fadeTime);
			m_hash.Add(p_instance.GetResourceID(), m_lastPolicy);
		}

		// Delegate controll
		return m_lastPolicy.CheckPolicy(p_instance, p_intensity);
	}

	public void CommitPolicy(CFxInstance p_instance, float p_finalIntensity)
	{
		// Relies on the policy chosen by the immediately preceding CheckPolicy for the same
		// instance.
		m_lastPolicy.CommitPolicy(p_instance, p_finalIntensity);
	}

	public void ReportStopped(CFxInstance p_instance)
	{
		((CGroupOverridePolicy)m_hash[p_instance.GetResourceID()]).ReportStopped(p_instance);
	}

	/// <summary>
	/// Replaces the table, forgetting every ID's list of playing instances.
	/// </summary>
	public void ClearState() { m_hash = new Hashtable(); }


}
