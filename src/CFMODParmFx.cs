/*
 * An FMOD event effect that also drives one named event parameter. Play passes the parameter name
 * to CFMODManager, and SetParameterValue maps a normalized value onto the configured range before
 * applying it to the live event.
 */
using UnityEngine;

public class CFMODParmFx : CFMODFx
{
    public string m_parameterName = string.Empty;
    public float m_minParmValue = 0;
    public float m_maxParmValue = 1;
	
	protected override void SpecificPlay (float p_intensity)
	{
        m_event = CFMODManager.PlayEvent(m_FMODEventName, transform.position, p_intensity, m_parameterName);
        if (m_event == null && CFMODManager.isDebugging)
        {
            Debug.Log("Failed to play event " + m_FMODEventName + " at " + Time.time);
        }
	}
	
	public void SetParameterValue(float p_value)
	{
		if (this.m_event == null)
		{
			return;
		}
		
		// Mathf.Lerp clamps p_value to 0..1. With the range 10..20, a value of 0.5 gives 15 and a
		// value of 2 gives 20.
		CFMODManager.SetParameterValue(this.m_event, this.m_parameterName, Mathf.Lerp(this.m_minParmValue, this.m_maxParmValue, p_value));
	}
	
	/// <summary>
	/// Applies the same normalized value to each instance; an instance without a live event returns
	/// without change.
	/// </summary>
	public static void SetParameterValue(CFMODParmFx[] p_instances, float p_value)
	{
		int i = 0;
		int arrayLength = p_instances.Length;
		
		while(i < arrayLength)
		{
			p_instances[i].SetParameterValue(p_value);
			i++;
		}
	}
}
