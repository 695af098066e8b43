/*
 * Melee attack that picks a target at begin and applies the command holder's commands to it at
 * deploy. OnBegin asks CBrawlerBrain for the best target within m_range and locks walking, rolling
 * and turning until end or interrupt. OnDeploy strikes only when the target still exists, is in
 * reach and in front of the attacker, and has a CActor.
 */
using UnityEngine;

public class CMeleeAttack : CClockedBrainTool, IRangedTool
{
    public GameObject m_commandHolder;

    public float m_range = 4f;

    private Transform m_target;
    private IRulesSemaphore m_semaphore;

    public void Start()
    {
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ROLL, ERules.TURN});
    }

    protected override void OnBegin()
    {
        // The target is chosen once here and is not chosen again at deploy.
        m_target = Actor.GetComponent<CBrawlerBrain>().GetBestTarget(m_range);
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        m_semaphore.Lock();
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

        if(m_target == null)
        {
            return;
        }

        // The target must still be within m_range and within 50 degrees of the facing direction,
        // measured by PlanifiedAngle. A target that moved out of reach or behind since OnBegin is
        // missed.
        if (Vector3.Distance(transform.position, m_target.transform.position) > m_range || CLinearAlgebra.PlanifiedAngle(transform.forward, m_target.transform.position - transform.position) > 50)
        {
            return;
        }

        CActor target_actor = m_target.GetComponent<CActor>();
        if (target_actor == null)
        {
            return;
        }

        // Each CBaseCmdUnity on the holder builds a command whose origin is the attacker's
        // position.
        var cmds = m_commandHolder.GetComponents<CBaseCmdUnity>();
        foreach( var c in cmds )
        {
            var cmd = c.GetCommand(Actor);
            cmd.Origin = transform.position;
            target_actor.ExternalExecute(cmd);
        }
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

    void OnDrawGizmos()
    {
        CUnityUtils.DrawCircle(transform.position, transform.forward, 5, GetRange(), Color.red);
    }
}
