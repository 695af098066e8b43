/*
 * Spawns one line-formation monster group as soon as at least m_toActivate objects are inside the
 * attached collider check, and never again after that.
 */
using UnityEngine;

[RequireComponent(typeof(CInsideColliderCheck))]
public class CSpawnMonstersOnColliderCheck : CCriticalComponent
{
	public int m_toActivate;
	public int m_budget;
	public float m_specialChance;
	public float m_forwardDistance;
	public GameObject m_spawnPosition;

	private bool m_activated;
	private CInsideColliderCheck m_colliderCheck;
	
	private void Awake()
	{
		m_colliderCheck = GetComponent<CInsideColliderCheck>();
	}
	
	private void Update()
	{
		// An m_toActivate of zero or less triggers on the first Update.
		if (!m_activated && m_colliderCheck && m_colliderCheck.GetWhowsInside().Count >= m_toActivate)
		{
			m_activated = true;
			// The default spawn point is m_forwardDistance ahead of this object; an assigned
			// m_spawnPosition overrides it.
			Vector3 spawnPosition = transform.position+ transform.forward * m_forwardDistance;
			if (m_spawnPosition)
				spawnPosition = m_spawnPosition.transform.position;
			CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.SUMMON, spawnPosition, m_budget, m_specialChance, EMonsterFormations.LINE);
		}
	}

	/// <summary>
	/// Draws a red circle in the editor at the same spawn point Update would use.
	/// </summary>
	private void OnDrawGizmos()
	{
		Vector3 spawnPosition = transform.position + transform.forward * m_forwardDistance;
		if (m_spawnPosition)
			spawnPosition = m_spawnPosition.transform.position;
		CUnityUtils.DrawCircle(spawnPosition, transform.forward, 5.0f, 3.0f, Color.red);
	}
}
