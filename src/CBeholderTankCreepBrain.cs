/*
 * Brain for the tank beholder creep that writes its range settings to the blackboard and pushes
 * m_attackRange into its melee attack. Each frame it turns to a player within that range and uses
 * the attack.
 */
using UnityEngine;

public class CBeholderTankCreepBrain : CBrawlerBrain
{
    public float m_closeRange = 12;
    public float m_distanceFromBeholder = 12;
    public float m_attackRange = 12;

    public CBeholderTankCreepBrain()
    {
    }

    protected override void LocalPreparations()
    {
        base.LocalPreparations();

        Blackboard.Write(EBlackboardVar.TANK_BEHOLDER_CLOSE_RANGE, m_closeRange);
        Blackboard.Write(EBlackboardVar.TANK_BEHOLDER_DISTANCE_FROM_BEHOLDER, m_distanceFromBeholder);
        ((CBeholderMeleeAttack)m_basicAttack).m_range = m_attackRange;
    }

    private void Update()
    {
        if (m_basicAttack && m_basicAttack.CanUse())
        {
            Collider[] players = Physics.OverlapSphere(transform.position, m_attackRange, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
            if (players.Length > 0)
            {
                // The first collider returned is targeted, not the nearest one.
                Actor.InstantLookAt(players[0].transform.position);

                m_basicAttack.Use();
            }
        }
    }
}
