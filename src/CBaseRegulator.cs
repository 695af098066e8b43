/*
 * Forms a tree of regulators along the transform hierarchy that gate and scale FX playback.
 * SetParent resets the active policies and, when a parent exists, inherits volume, fade time and
 * policy settings from it. It then builds the active policies and recurses into the children, so a
 * parent is always set up before its children and children can read its resolved values. Play
 * scales the intensity by the effective volume and runs each active policy's check in order. Only
 * a nonzero result plays the instance and commits the policies; ReportStopped passes stop notices
 * on to the policies.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBaseRegulator : MonoBehaviour, IRegulator
{
	public CBaseRegulator m_parent; // Null means father
	public float m_volume = 1f;
	public bool m_combineParentVolume = true;

	public EPolicyType m_overrideAndCancelPolicy;
	public EPolicyType m_overlapPolicy;

	protected float m_effectiveVolume = 1f;
	
	public float m_fadeTime = 0.1f;
	public bool m_copyParentFadeTime = true;

	public int m_maxInstances = 3; // 1 means one sound at a time in list of COPIED instances.
	protected IRegulatorPolicy m_overrideRegPolicy;
	
	public float m_shutterTime = 0.1f;
	protected IRegulatorPolicy m_overlapRegPolicy;

	protected IRegulatorPolicy m_gateRatioPolicy;

	private IRegulatorPolicy[] m_activePolicies; // I use an array for iteration speed (LinkedList is slower, I measured)




	/// <summary>
	/// Must run before Play or ReportStopped, because those iterate m_activePolicies, which is
	/// assigned here.
	/// </summary>
	public virtual void SetParent(IRegulator p_parent)
	{
		// Initial setup
		m_activePolicies = new IRegulatorPolicy[0];

		// Get parent (all hierarchy must be the same class)
		m_parent = p_parent as CBaseRegulator;
		// With no parent, m_effectiveVolume keeps its field value, 1 by default, and any
		// CopyFather policy setting is left as it is.
		if (m_parent != null)
		{
			GetValuesFromParent();
		}
		// Runs after GetValuesFromParent so that a CopyFather setting has already been replaced by
		// the parent's resolved type.
		SetupPolicies();

		// Call children
		SetParentInChildren();
	}

	private void GetValuesFromParent()
	{
		// Effective volume
		if (m_combineParentVolume)
			m_effectiveVolume = m_volume * m_parent.m_effectiveVolume;
		else
			m_effectiveVolume = m_volume;

		// FadeTime
		if (m_copyParentFadeTime)
			m_fadeTime = m_parent.m_fadeTime;
		
		// Policies
		if (m_overrideAndCancelPolicy == EPolicyType.CopyFather)
		{
			// Copying the policy also copies the parent's instance limit, overriding this
			// regulator's own m_maxInstances.
			m_overrideAndCancelPolicy = m_parent.m_overrideAndCancelPolicy;
			m_maxInstances = m_parent.m_maxInstances;
		}
		if (m_overlapPolicy == EPolicyType.CopyFather)
		{
			m_overlapPolicy = m_parent.m_overlapPolicy;
			m_shutterTime = m_parent.m_shutterTime;
		}
	}

	private void SetupPolicies()
	{
		List<IRegulatorPolicy> policies = new List<IRegulatorPolicy>();

	
		#region Override Policy 

		// A setting still at CopyFather matches no case, so the field keeps whatever it held
		// before.
		switch (m_overrideAndCancelPolicy)
		{
			case EPolicyType.Off:
				m_overrideRegPolicy = null;
				break;
			case EPolicyType.RelayToFather:
				// RelayToFather shares the parent's policy object, so this regulator and its
				// parent count against the same list or timer.
				m_overrideRegPolicy = m_parent.m_overrideRegPolicy;
				break;
			case EPolicyType.Group:
				// Group keeps one shared state for every sound sent through this regulator;
				// Individual keeps a separate state for each resource ID.
				m_overrideRegPolicy = new CGroupOverridePolicy(m_maxInstances, m_fadeTime);
				break;
			case EPolicyType.Individual:
				m_overrideRegPolicy = new CIndividualOverridePolicy(m_maxInstances, m_fadeTime);
				break;
		}

		// The override policy is added first, so its check runs before the overlap check.
		if (m_overrideRegPolicy != null)
			policies.Add(m_overrideRegPolicy);
		
		#endregion

		#region Overlap Policy 

		switch (m_overlapPolicy)
		{
			case EPolicyType.Off:
				m_overlapRegPolicy = null;
				break;
			case EPolicyType.RelayToFather:
				m_overlapRegPolicy = m_parent.m_overlapRegPolicy;
				break;
			case EPolicyType.Group:
				m_overlapRegPolicy = new CGroupOverlapPolicy(m_shutterTime);
				break;
			case EPolicyType.Individual:
				m_overlapRegPolicy = new CIndividualOverlapPolicy(m_shutterTime);
				break;
		}

		if (m_overlapRegPolicy != null)
			policies.Add(m_overlapRegPolicy);
		#endregion

		// Holds only the policies that are not off, so Play skips disabled policies without null
		// checks.
		m_activePolicies = policies.ToArray();

	}


	protected void SetParentInChildren()
	{
		foreach (Transform child in transform)
		{
			// CallSetParent searches each child's subtree for the nearest regulators and makes
			// this one their parent.
			CRegulatorInit.CallSetParent<CBaseRegulator>(this, child.gameObject);
		}
	}


	public bool Play(CFxInstance p_inst, GameObject p_parentGO, float p_intensity)
	{
		float finalIntensity = CheckPolicies(p_inst, p_intensity);
		// Zero means some policy refused; the instance is not played and no policy records it.
		if (finalIntensity == 0)
		{
			return false;
		}


		p_inst.Play(finalIntensity);
		// The commit receives the requested intensity, not the volume-scaled result.
		CommitPolicies(p_inst, p_intensity);


		return true;
	}

	private float CheckPolicies(CFxInstance p_inst, float p_intensity)
	{
		// For example, intensity 0.8 with effective volume 0.5 gives 0.4. An overlap policy still
		// inside its shutter time then returns 0, and Play returns false.
		float finalIntensity = p_intensity * m_effectiveVolume;

		foreach (IRegulatorPolicy policy in m_activePolicies)
		{
			finalIntensity = policy.CheckPolicy(p_inst, finalIntensity);
			// Stops at the first refusal, so later policies are not checked.
			if (finalIntensity == 0) return 0;
		}

		return finalIntensity;
	}

	private void CommitPolicies(CFxInstance p_inst, float p_finalIntensity)
	{
		foreach (IRegulatorPolicy policy in m_activePolicies)
			policy.CommitPolicy(p_inst, p_finalIntensity);
	}



	public void ReportStopped(CFxInstance p_inst)
	{
		// Each active policy, including a relayed parent policy, is told so it can release the
		// instance.
		foreach (IRegulatorPolicy policy in m_activePolicies)
			policy.ReportStopped(p_inst);
	}





}
