/*
 * Mini rabbit attack that lunges forward and strikes the target that the actor's CFindTargetFilter
 * stored on the blackboard. OnBegin reads that target, adds a forward move of m_pushPower to the
 * motor, and locks attacking, rolling and turning. OnDeploy applies one command only if the target
 * still exists, is within m_range and has a CActor.
 */
using UnityEngine;

public class CMiniRabbitAttack : CClockedBrainTool, IRangedTool
{
    public float m_pushPower;

    public GameObject m_commandHolder;

    public float m_range = 4f;

    private Transform m_target;
    private IRulesSemaphore m_semaphore;

    public void Start()
    {
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.ATTACK, ERules.ROLL, ERules.TURN });
    }

    protected override void OnBegin()
    {
        m_target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        // The lunge is added at begin, so the rabbit moves toward the target before deploy.
        Actor.m_motorEngine.AddMoveVector(transform.forward * m_pushPower);
        m_semaphore.Lock();
    }

    protected override void OnDeploy()
    {
        if(m_target == null)
        {
            return;
        }

        // Unlike the melee attack, only distance is checked here and not facing.
        if(Vector3.Distance(transform.position, m_target.transform.position) > m_range)
        {
            return;
        }

        CActor target_actor = m_target.GetComponent<CActor>();
        if (target_actor == null)
        {
            return;
        }

        // The command uses the rabbit's position at deploy as its origin.
        var cmd = m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
        cmd.Origin = transform.position;
        target_actor.ExternalExecute(cmd);
    }

    protected override void OnEnd()
    {
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
        m_semaphore.Unlock();
    }

    protected override void OnInterrupt()
    {
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
        Reset();
        m_semaphore.Unlock();
    }

    public float GetRange()
    {
        return m_range;
    }
}
