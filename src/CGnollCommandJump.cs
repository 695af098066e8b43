/*
 * Command skill that authorizes the jump of each gnoll found within m_range on the enemy layers.
 * OnBegin locks walking, attacking, grabbing, riding, rolling and casting, and OnEnd or
 * OnInterrupt release them. OnDeploy collects each distinct CGnollJump under the overlapped
 * colliders and authorizes each one after a separate random delay of up to m_maxCommandDelay
 * seconds, so the jumps are spread out in time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CGnollCommandJump : CClockedBrainTool
{
    protected IRulesSemaphore m_semaphore;

    public float m_range = float.PositiveInfinity;
    public float m_maxCommandDelay = 1f;

    List<CGnollJump> m_jumps = new List<CGnollJump>();

    protected override void Awake()
    {
        base.Awake();
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST });
    }

    protected override void OnBegin()
    {
        base.OnBegin();
        Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
        m_semaphore.Lock();
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();
        Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL);

        //Pega todos os goblins na última layer(inimigos)
        Collider[] gnolls = Physics.OverlapSphere(this.transform.position, m_range, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());

        // Reset on every deploy, so it only guards against the same jump being reached through
        // more than one collider in this command.
        m_jumps.Clear();
        foreach (Collider c in gnolls)
        {
            foreach (CGnollJump jump in c.GetComponentsInChildren<CGnollJump>())
            {
                if (!m_jumps.Contains(jump))
                {
                    m_jumps.Add(jump);
                    // Each delayed callback keeps its own jump component.
                    CGnollJump target = jump;
                    CallAsync(UnityEngine.Random.Range(0, m_maxCommandDelay), () =>
                    {
                        target.Authorize();
                    });
                }
            }
        }
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        m_semaphore.Unlock();
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        m_semaphore.Unlock();
    }

    public override bool CanUse()
    {
        // The inherited check is combined with the CAST rule.
        return base.CanUse() && Actor.CanAnd(ERules.CAST);
    }
}
