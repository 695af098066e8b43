/*
 * Command skill that authorizes the special ranged attack of each gnoll found within m_range on
 * the enemy layers. OnBegin locks walking, attacking, grabbing, riding, rolling and casting until
 * OnEnd or OnInterrupt. OnDeploy gathers each distinct CGnollSpecialAttack under the overlapped
 * colliders and authorizes each one after its own random delay between 0 and m_maxCommandDelay, so
 * the gnolls fire at staggered times.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CGnollCommandAttack : CClockedBrainTool
{
    protected IRulesSemaphore m_semaphore;

    public float m_range = float.PositiveInfinity;
    /// <summary>
    /// Upper bound in seconds of the random delay before each gnoll is authorized.
    /// </summary>
    public float m_maxCommandDelay = 1f;

    List<CGnollSpecialAttack> m_atts = new List<CGnollSpecialAttack>();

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

        // Cleared on each deploy, so the list only stops an attack reached through several
        // colliders from being authorized twice in one command.
        m_atts.Clear();

        //Pega todos os goblins na ultima layer(inimigos)
        Collider[] gnolls = Physics.OverlapSphere(this.transform.position, m_range, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
        foreach (Collider c in gnolls)
        {
            foreach (CGnollSpecialAttack att in c.GetComponentsInChildren<CGnollSpecialAttack>())
            {
                if (!m_atts.Contains(att))
                {
                    m_atts.Add(att);
                    // Each delayed callback captures its own attack.
                    CGnollSpecialAttack target = att;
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
        // Casting must also be allowed on top of the inherited check.
        return base.CanUse() && Actor.CanAnd(ERules.CAST);
    }
}
