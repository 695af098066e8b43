/*
 * On the first report of any collider, sets the squad and specials spawner modules from the two
 * flags, then removes itself so this happens once.
 */
using UnityEngine;

public class CDMActivationFilter : CSensorFilter
{
	public bool m_specialModule;
	public bool m_squadModule;
	public override void HandleInformation (RaycastHit p_hit)
	{
	}
	
	public override void HandleInformation (Collider[] p_colliders)
	{
		if (p_colliders.Length > 0) {
			// The squad flag sets both the module's enabled state and its spawning flag.
			CDMMain.GetDMModule<CDMSquadSpawner>().enabled = CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning = m_squadModule;
			CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = m_specialModule;
			Destroy(this);
		}
	}
}
