/*
 * Spawns a monster group at the caster through the director module. From begin until end or
 * interrupt it holds a lock on attacking, casting, walking and turning. It stops movement on begin
 * and raises the super-skill start, deploy and end events with itself as the argument.
 */
using UnityEngine;

public class CSkillSpawnCreep : CClockedBrainTool
{
	public ESpawnOrigin m_spawnOrigin = ESpawnOrigin.MINI_BOSS_CREEP;

	public int m_minSlots = 10;

	public int m_maxSlots = 15;

	public float m_specialChance;

	protected IRulesSemaphore m_sem;

	protected override void Awake()
	{
		base.Awake();
		m_sem = Actor.GetSemaphore(ERules.ATTACK, ERules.CAST, ERules.WALK, ERules.TURN);
	}

	protected override void OnBegin()
	{
		m_sem.Lock();
		Actor.StopMoving();
		Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
	}

	protected override void OnDeploy()
	{
		SpawnCreep();
		Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL, this);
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

	private void SpawnCreep()
	{
		// The integer Random.Range excludes its upper bound, so the defaults give 10 to 14 slots.
		CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(m_spawnOrigin, base.transform.position, Random.Range(m_minSlots, m_maxSlots), m_specialChance);
	}

	public override bool CanUse()
	{
		return base.CanUse() && Actor.CanAnd(ERules.CAST);
	}
}
