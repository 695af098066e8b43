/*
 * Applies the overlap rule separately for each resource ID by keeping one group overlap policy per
 * ID in a hashtable. Different sounds therefore never block each other, while repeats of the same
 * sound do.
 */
using System;
using System.Collections;
using UnityEngine;

public class CIndividualOverlapPolicy : IRegulatorPolicy
{
	private float m_shutterTime;

	private Hashtable m_hash;

	private CGroupOverlapPolicy m_lastPolicy;

	public CIndividualOverlapPolicy(float p_shutterTime)
	{
		m_shutterTime = p_shutterTime;
		m_hash = new Hashtable();
	}

	public float CheckPolicy(CFxInstance p_instance, float p_intensity)
	{
		// The Hashtable indexer yields null for an unknown ID, which is how a first use is
		// detected.
		m_lastPolicy = (CGroupOverlapPolicy)m_hash[p_instance.GetResourceID()];

		if (m_lastPolicy == null) // First time
		{
			m_lastPolicy = new CGroupOverlapPolicy(m_shutterTime);
			m_hash.Add(p_instance.GetResourceID(), m_lastPolicy);
		}

		// Delegate control
		return m_lastPolicy.CheckPolicy(p_instance, p_intensity);
	}

	public void CommitPolicy(CFxInstance p_instance, float p_finalIntensity)
	{
		// Uses the policy picked by the latest CheckPolicy, so a commit must follow the check for
		// the same instance with no other check in between.
		m_lastPolicy.CommitPolicy(p_instance, p_finalIntensity);
	}

	public void ReportStopped(CFxInstance p_instance)
	{
		((CGroupOverlapPolicy)m_hash[p_instance.GetResourceID()]).ReportStopped(p_instance);
	}

	/// <summary>
	/// Replaces the whole table, which forgets the timestamps of every ID.
	/// </summary>
	public void ClearState() { m_hash = new Hashtable(); }


}
