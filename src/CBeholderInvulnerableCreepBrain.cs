/*
 * Sets the invulnerable creep's AI flee flag from how close players are. LocalPreparations seeds
 * the blackboard with fleeing on, the avoided layers and the ray-of-awesome tool. Update then
 * checks each frame for player colliders within m_fleeRadius. While players stay in range,
 * SHOULD_FLEE is written true at most once every m_cooldown seconds. Once none are in range, it is
 * written false every frame and any pending EndCooldown is cancelled, so the next approach writes
 * true at once.
 */
using UnityEngine;

public class CBeholderInvulnerableCreepBrain : CNewBaseAiBrain
{
    public LayerMask m_avoidedLayers;
    public CBeholderRayOfAwesome m_rayOfAwesome;
    public float m_fleeRadius = 8;
    public float m_cooldown = 1;

    private bool m_onCooldown = false;

    protected override void LocalPreparations()
    {
        base.LocalPreparations();
        Blackboard.Write(EBlackboardVar.SHOULD_FLEE, true);
        Blackboard.Write(EBlackboardVar.FLEE_AVOID_LAYERS, m_avoidedLayers);
        Blackboard.Write(EBlackboardVar.BEHOLDER_RAY_OF_AWESOME, m_rayOfAwesome);
    }
	
    void Update()
    {
        bool playersOnFleeRange = PlayersOnFleeRange();
        if(playersOnFleeRange)
        {
            if(m_onCooldown)
            {
                return;
            }
            Blackboard.Write(EBlackboardVar.SHOULD_FLEE, playersOnFleeRange);
            m_onCooldown = true;
            Invoke("EndCooldown", m_cooldown);
        }
        else
        {
            Blackboard.Write(EBlackboardVar.SHOULD_FLEE, playersOnFleeRange);
            m_onCooldown = false;
            CancelInvoke("EndCooldown");
        }
    }

    private void EndCooldown()
    {
        m_onCooldown = false;
    }

    private bool PlayersOnFleeRange()
    {
        Collider[] inRange = Physics.OverlapSphere(transform.position, m_fleeRadius, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        return inRange.Length > 0;
    }
}
