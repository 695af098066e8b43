/*
 * Deactivates the target object and its children when something on the Player layer enters this
 * trigger.
 */
using UnityEngine;

public class CDeactivateObjectOnTrigger : CCriticalComponent
{
	public GameObject m_go;
	
	void OnTriggerEnter(Collider col)
	{
		if(m_go.active)
			if(col.gameObject.layer == LayerMask.NameToLayer("Player"))
			{
				m_go.SetActiveRecursively(false);
			}
	}
}
