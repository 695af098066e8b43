/*
 * Enables or disables every TrailRenderer on this object after a set delay, each call starting its
 * own coroutine.
 */
using UnityEngine;
using System.Collections;

public class CTrailDelay : MonoBehaviour {

	
	public float m_enableDelay;
	public float m_disableDelay;
	

	public CTrailDelay () 
	{
	}
	
	public void ActiveTrail ()
	{
		StartCoroutine(ActiveTrailCoroutine());
	}
	
	IEnumerator ActiveTrailCoroutine()
	{
		yield return new WaitForSeconds(m_enableDelay);
		// Trails are fetched after the wait, so ones added during the delay are included.
		TrailRenderer[] trails = GetComponents<TrailRenderer>();
		foreach (TrailRenderer t in trails) 
		{			
			t.enabled = true;
		}
	}
	
	public void DeactiveTrail ()
	{
		StartCoroutine(DeactiveTrailCoroutine());
	}
	
	IEnumerator DeactiveTrailCoroutine()
	{
		yield return new WaitForSeconds(m_disableDelay);
		TrailRenderer[] trails = GetComponents<TrailRenderer>();
		foreach (TrailRenderer t in trails) 
		{			
			t.enabled = false;
		}
	}
}
