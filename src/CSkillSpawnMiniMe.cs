/*
 * A clocked tool that spawns a random number of minion creeps around the actor, locking its
 * attack, cast, walk and turn rules from begin until end or interrupt. m_spanwCurrentCount counts
 * living spawns and drops when one reaches zero life. CanUse refuses once that count reaches
 * m_maxMiniCounters, or when more than three wall colliders lie within 7 units.
 */
using UnityEngine;

public class CSkillSpawnMiniMe : CClockedBrainTool
{
	public int m_spawnNumberMin;
	public int m_spawnNumberMax;

	public GameObject m_miniMePrefab;

	private int m_spanwCurrentCount;

	protected IRulesSemaphore m_sem;

	public int m_maxMiniCounters = 15;

	protected override void Awake()
	{
		base.Awake();
		m_sem = Actor.GetSemaphore(new ERules[] {
			ERules.ATTACK,
			ERules.CAST,
			ERules.WALK,
			ERules.TURN
		});
	}
	protected override void OnBegin()
	{
		m_sem.Lock();
		Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
	}

	protected override void OnDeploy()
	{
		SpawnCreep();
	}

	protected override void OnEnd()
	{
		m_sem.Unlock();
		Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
	}

	protected override void OnInterrupt()
	{
		m_sem.Unlock();
		Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
	}

	public override bool CanUse()
	{
		// Vai usar?
		Collider[] cols = Physics.OverlapSphere( transform.position, 7.0f, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
		if(cols.Length > 3)
			return false;

		return base.CanUse() && m_spanwCurrentCount < m_maxMiniCounters;
	}

	private void SpawnCreep()
	{
		// The integer Random.Range excludes its upper bound, so the +1 lets m_spawnNumberMax
		// occur. For example, 2 and 4 give 2, 3 or 4.
		int toSpawn = Random.Range(m_spawnNumberMin, m_spawnNumberMax + 1);

		for(int i = 0; i < toSpawn; i++)
		{
			if(!CDMMain.GetDMModule<CDMMain>().CanSpawn(m_miniMePrefab))
				break;

			// Aims 2 units ahead plus a random direction at 5 units, projected onto the floor. A
			// zero result is treated as a failed projection.
			Vector3 spawnPoint =  CUnityUtils.ProjectOnFloor(transform.position + transform.forward * 2.0f + Random.onUnitSphere * 5.0f);

			int cont = 0;
			// Retries at most 8 times. After that, only a zero point skips the spawn, and a point
			// behind a wall is still used.
			while(CUnityUtils.WallsBetween(transform.position, spawnPoint) || spawnPoint == Vector3.zero)
			{
				spawnPoint =  CUnityUtils.ProjectOnFloor(transform.position + transform.forward * 2.0f + Random.onUnitSphere * 5.0f);
				
				cont++;
				if(cont > 7)
					break;
			}

			if(spawnPoint != Vector3.zero)
			{
				var minime = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.SUMMON, m_miniMePrefab, spawnPoint, Quaternion.identity);
				m_spanwCurrentCount++;

				CBreederMiniMeActor minimeActor = minime.GetComponent<CBreederMiniMeActor>();
				if(minimeActor)
				{
					minimeActor.RegisterCallback(EEvents.ON_ZERO_LIFE, (id, data) => 
					{
						m_spanwCurrentCount--;
					});
				}
			}
		}
	}
	
}
