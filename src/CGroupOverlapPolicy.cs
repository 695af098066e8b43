/*
 * Refuses any sound that arrives within m_shutterTime seconds of the last committed one. All
 * sounds checked against one instance share a single timestamp.
 */
using UnityEngine;

public class CGroupOverlapPolicy : IRegulatorPolicy
{
	private float m_shutterTime;
	private float m_lastSoundTime;

	public CGroupOverlapPolicy(float p_shutterTime)
	{
		m_shutterTime = p_shutterTime;
		m_lastSoundTime = 0;
	}

	// I prefer passing finalIntensity instead of only 0's and 1's
	public float CheckPolicy(CFxInstance p_instance, float p_intensity)
	{
		// With shutter 0.1 and the last sound at 5.00, a check at 5.05 returns 0 and one at 5.20
		// passes.
		if ((Time.time - m_lastSoundTime) > m_shutterTime)
			return p_intensity;
		else
			return 0;
	}

	public void CommitPolicy(CFxInstance p_instance, float p_finalIntensity)
	{
		// Only committed sounds move the timestamp, so refused sounds do not extend the window.
		m_lastSoundTime = Time.time;
	}

	public void ReportStopped(CFxInstance p_instance) { } // Not used

	public void ClearState() { m_lastSoundTime = 0; }

}
