/*
 * Activating the pad hides the clocked damage object and deactivating it shows that object again.
 */
using UnityEngine;

public class CPadDamageZone : CCriticalComponent, IPadActivatedSystem
{
	public CClockedCollisionInteract m_damage;

	public void Activate()
	{
		m_damage.gameObject.active = false;
	}

	public void Deactivate()
	{		
		m_damage.gameObject.active = true;
	}
}
