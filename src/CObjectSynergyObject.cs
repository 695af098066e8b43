/*
 * A passive object owned by an actor. A damage hit makes it pulse, raise an explode event and die,
 * and a push runs a push command on its actor. While that actor carries CStatusPush, Update on the
 * owning peer strikes the actors it touches with a stored attack command.
 */
using UnityEngine;
using System.Collections.Generic;

public class CObjectSynergyObject : CPassiveSynergyObject
{
    public int m_explosionDamage = 60;
    public float m_explosionRadius = 12;
    public LayerMask m_explosionLayers;
    public CCommandHolder m_pushAttackInfo;
    public LayerMask m_pushHitLayers;
    public float m_pushHitRadius = 3.0f;
    public int m_maxPushHits = 4;
    /// <summary>
    /// GameObjects struck during the current push; cleared once the push status ends, so a later
    /// push can strike them again.
    /// </summary>
    private List<GameObject> m_alreadyHited = new List<GameObject>();

    void Update()
    {
        //Only for push handling
        if (!CNetwork.IsMine(this))
            return;
        CStatusPush push = m_actor.GetStatus<CStatusPush>();
        if (push == null)
        {
            m_alreadyHited.Clear();
            return;
        }
        Collider[] others = Physics.OverlapSphere(transform.position, m_pushHitRadius, m_pushHitLayers.value);
        foreach (Collider c in others)
        {
            if (gameObject == c.gameObject)
                continue;
            CActor other = c.GetComponent<CActor>();
            if (other)
            {
                // Touching an ice cube or a spawner kills the pushed object at once, before any
                // hit is counted.
                if (other is CIceCubeActor || other is CSpawnerActor)
                {
                    m_actor.Die();
                    return;
                }
            }

            if (other && !other.IsDead() && !m_alreadyHited.Contains(c.gameObject) && m_pushAttackInfo != null)
            {
                other.ExternalExecute(m_pushAttackInfo.GetCommand());
                m_alreadyHited.Add(c.gameObject);
            }

            // Checked for every collider, so with m_maxPushHits of 4 the object dies as soon as
            // the fourth distinct actor is struck.
            if (m_alreadyHited.Count >= m_maxPushHits)
                m_actor.Die();
        }
    }

    protected override void InteractToDamage(CDamageSynergyObject aso)
    {
        CreatesPulse(aso, this);
        m_actor.TriggerEvent(EEvents.SYNERGY_OBJECT_EXPLODE);
        if (m_actor)
            m_actor.Die();
    }

    protected override void InteractToPush(CPushSynergyObject aso)
    {
        if (m_actor)
            m_actor.ExternalExecute(new CPushCmd(m_actor, aso.m_pushPower, aso.m_pushFriction, aso.Direction));
    }

    protected override void InteractToProjectile(CProjectileSynergyObject aso)
    {
    }

    protected override void InteractToSwing(CSwingSynergyObject aso)
    {
    }
}
