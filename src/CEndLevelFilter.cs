/*
 * Clears m_activated the first time colliders are reported while it is set; raycast hits are
 * ignored.
 */
using UnityEngine;

public class CEndLevelFilter : CSensorFilter {
	public bool m_activated;
	public override void HandleInformation (RaycastHit p_hit)
	{
	}
	
	public override void HandleInformation (Collider[] p_colliders)
	{
		if (!m_activated) return;
		if (p_colliders.Length > 0) m_activated = false;
	}
}
