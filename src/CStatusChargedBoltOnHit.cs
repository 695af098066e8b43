/*
 * A singleton timed status. While in focus, every hit on the actor spawns m_numberOfProjectiles
 * networked copies of m_proj around it. Each copy's damage command is scaled by the actor's damage
 * multiplier and bonus, and each copy gets a random spin.
 */
using System;
using UnityEngine;

public class CStatusChargedBoltOnHit : CTimeBasedStatus
{
    private int m_numberOfProjectiles;

    private GameObject m_proj;

    public CStatusChargedBoltOnHit(CActor actor, float dueTime, GameObject proj, int numberOfProjectiles, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
        this.m_numberOfProjectiles = numberOfProjectiles;
        this.m_proj = proj;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(this.Hit));
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveEventCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(this.Hit));
    }

    private void Hit(EEvents id, object data)
    {
        for (int i = 0; i < this.m_numberOfProjectiles; i++)
        {
            // A random point within 4 units of the actor, lifted 5 units, is projected onto the
            // floor and then raised 1 unit, so each bolt starts just above ground.
            Vector3 position = this.m_actor.transform.position + UnityEngine.Random.insideUnitSphere * 4f + Vector3.up * 5f;
            position = CUnityUtils.ProjectOnFloor(position) + Vector3.up * 1f;
            GameObject bolt = (GameObject)CNetwork.Instantiate(this.m_proj, position, Quaternion.identity);
            CDamageCmdUnity damageCmd = bolt.GetComponent<CCommandHolder>().m_commandInfo.GetComponent<CDamageCmdUnity>();
            // Multiplier first, then bonus, truncated to int: damage 10 with multiplier 1.5 and
            // bonus 3 gives 18.
            damageCmd.m_damage = (int)((float)damageCmd.m_damage * this.m_actor.GetDamageMultiplier() + this.m_actor.GetDamageBonus());
            // Turns each bolt by a random 0–360° angle about the prefab's up vector.
            bolt.transform.RotateAround(this.m_proj.transform.up, UnityEngine.Random.Range(0f, 360f));
        }
    }
}
