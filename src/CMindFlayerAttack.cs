/*
 * Mind flayer attack that picks one of three variants by weight and then hits up to m_maxTargets
 * living actors inside a sphere ahead. OnBegin rolls the variant, announces its index from 0 to 2,
 * and sets the deploy delay from that variant's animation frame and the end delay from its end
 * time. It also locks walking, turning, attacking and casting. OnDeploy applies one command to
 * each distinct actor found, and CanUse refuses while the mind flayer actor reports a cooldown.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CMindFlayerAttack : CClockedBrainTool, IRangedTool
{
    public int m_attackFrame1;
    public int m_attackFrame2;
    public int m_attackFrame3;

    public int m_chanceAttack1 = 1;
    public int m_chanceAttack2 = 1;
    public int m_chanceAttack3 = 1;

    //Tempos de attack relativos ao começo do cast
    public float m_endTime1;
    public float m_endTime2;
    public float m_endTime3;

    public GameObject m_commandHolder;
    public int m_maxTargets;

    public float m_range;
    public float m_radius;
    public Vector3 m_direction = Vector3.forward;
    public LayerMask m_layers;

    private IRulesSemaphore m_semaphore;

    List<GameObject> m_alreadyHitted = new List<GameObject>();

    private void Start()
    {
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.TURN, ERules.ATTACK, ERules.CAST });
    }

    protected override void OnBegin()
    {
        //escolhe um attack :
        float chance = UnityEngine.Random.value;
        // Weighted pick. With weights 1, 2 and 1 the sum is 4, so a roll below 0.25 picks attack
        // 0, a roll below 0.75 picks attack 1, and anything else picks attack 2.
        int chanceSum = m_chanceAttack1 + m_chanceAttack2 + m_chanceAttack3;
        
        if(chance < (float)m_chanceAttack1 / chanceSum)
        {
            Actor.TriggerEvent(EEvents.START_MIND_FLAYER_ATTACK, 0);

            // Frames are turned into seconds at 24 per second, so frame 12 deploys after 0.5 s.
            m_realDeployDelay = m_attackFrame1 / 24f;
            m_endDelay = m_endTime1;
        }
        else if(chance < (float)(m_chanceAttack1 + m_chanceAttack2) / chanceSum)
        {
            Actor.TriggerEvent(EEvents.START_MIND_FLAYER_ATTACK, 1);

            m_realDeployDelay = m_attackFrame2 / 24f;
            m_endDelay = m_endTime2;
        }
        else
        {
            Actor.TriggerEvent(EEvents.START_MIND_FLAYER_ATTACK, 2);

            m_realDeployDelay = m_attackFrame3 / 24f;
            m_endDelay = m_endTime3;
        }

        m_semaphore.Lock();
    }

    protected override void OnDeploy()
    {
        // Cleared on each deploy, so it only keeps an actor with several colliders from being hit
        // twice in one swing.
        m_alreadyHitted.Clear();
        Collider[] hit = Physics.OverlapSphere(GetHitPosition(), m_radius, m_layers.value);
        int maxT = m_maxTargets;
        foreach( var r in hit )
        {
            // Stops once m_maxTargets actors have been hit; a value of 0 or less hits none.
            if (maxT <= 0)
            {
                break;
            }
            CActor target_actor = r.GetComponent<CActor>();
            if (target_actor && !target_actor.IsDead() && !m_alreadyHitted.Contains(target_actor.gameObject))
            {
                m_alreadyHitted.Add(target_actor.gameObject);
                // Each target gets a new command from the holder's first CBaseCmdUnity, with the
                // attacker's position as its origin.
                var cmd = m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
                cmd.Origin = transform.position;
                target_actor.ExternalExecute(cmd);
                maxT--;
            }
        }

        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK);
    }


    protected override void OnEnd()
    {
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
    }

    protected override void OnInterrupt()
    {
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        m_semaphore.Unlock();
    }

    public Vector3 GetHitPosition()
    {
        // The hit centre lies m_range units along m_direction, turned into world space. With the
        // default forward direction and a range of 2, it sits 2 units ahead.
        return transform.position + transform.TransformDirection(m_direction.normalized) * m_range;
    }

	public float GetRange()
	{
		// The reach extends to the far edge of the hit sphere.
		return m_range + m_radius;
	}

    public override bool CanUse()
    {
        // This requires the actor to be a CMindFlayerActor, because of the cast.
        if(((CMindFlayerActor)Actor).MindFlayerIsOnCooldown())
        {
            return false;
        }

        return base.CanUse();
    }
}
