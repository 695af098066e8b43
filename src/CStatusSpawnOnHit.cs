/*
 * While in focus, each hit on the actor may summon a creep near it, with the chance also used as
 * priority.
 */
using System;
using UnityEngine;

public class CStatusSpawnOnHit : CTimeBasedStatus
{
    float m_chance;

    public CStatusSpawnOnHit(CActor actor, float dueTime, float chance, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
        m_chance = chance;
    }

    public override void OnEnterFocus() 
	{
		m_actor.RegisterCallback(EEvents.ON_ANY_HIT, AnyHit);
    }
    public override void OnExitFocus()
	{
		m_actor.RemoveEventCallback(EEvents.ON_ANY_HIT, AnyHit);
    }

	void AnyHit(EEvents id, object data)
	{
		// Random.value lies in [0,1], so a chance of 0.3 spawns on about 30% of hits and 1 on
		// every hit.
		if (UnityEngine.Random.value > m_chance)
			return;
		
		// The spawn point is 5 units from the actor along a random direction tilted upward,
		// projected to the floor; the carrier is cast to an enemy actor.
		CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.SUMMON, (CEnemyActor)m_actor, (m_actor.transform.position + ((UnityEngine.Random.onUnitSphere + Vector3.up) * 5f)).ProjectOnFloor(),  Quaternion.identity);	
	}

    public override float GetPriority()
    {
        return m_chance;
    }
}
