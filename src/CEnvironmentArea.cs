/*
 * Trigger volume that tracks which GameObjects are inside it. On entry or exit it sends
 * ENTER_ENVIRONMENT or EXIT_ENVIRONMENT, with itself as the data, to the CBaseEventEngine on the
 * collider's GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEnvironmentArea : CCriticalComponent {
		
	/// <summary>
	/// Keyed by GameObject, so a second collider of an object already inside raises no second enter
	/// event.
	/// </summary>
	private List<GameObject> m_insideGameObjects = new List<GameObject>();
	
	public CEnvironmentArea ()
	{
	}
	
	// Collider trigger to know if you are enter or leaving the area
		
	// Trigger (onCollisionEnter)
	private void OnTriggerEnter(Collider col)
	{
		if(m_insideGameObjects.Contains(col.gameObject))
			return;
		Debug.Log("PEGUEI O CARA "+col.name);
		m_insideGameObjects.Add(col.gameObject);
		SendTheEvent(col, EEvents.ENTER_ENVIRONMENT);
	}
	
	/*Trigger onCollisionExit*/
	private void OnTriggerExit(Collider col)
	{
		if(!m_insideGameObjects.Contains(col.gameObject))
			return;
		Debug.LogWarning("SAI "+col.name);
		m_insideGameObjects.Remove(col.gameObject);
		
		SendTheEvent(col, EEvents.EXIT_ENVIRONMENT);
	}
	
	
	/// <summary>
	/// Objects without a CBaseEventEngine are still tracked but get no event.
	/// </summary>
	private void SendTheEvent(Collider col, EEvents ev)
	{
		CBaseEventEngine eventEngine = col.GetComponent<CBaseEventEngine>();
		if(eventEngine != null){
			eventEngine.TriggerEvent(ev, this);
		}
	}
}
