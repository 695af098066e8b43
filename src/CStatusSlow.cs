/*
 * Lowers the actor's move speed by the slow power while in focus and can also lock rolling,
 * undoing both on exit. Priority is the slow power.
 */
using UnityEngine;

public class CStatusSlow : CTimeBasedStatus
{
    float m_slowPower;
    bool m_rollBlock;
    CBaseMotorEngine m_motorEngine;
    IRulesSemaphore m_sem;

    public CStatusSlow(CActor actor, float dueTime, float slowPower, bool roolBlock, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
        m_slowPower = slowPower;
        m_rollBlock = roolBlock;
        m_motorEngine = m_actor.GetComponent<CBaseMotorEngine>();

		m_sem = m_actor.GetSemaphore(ERules.ROLL);
    }
    public override void OnEnterFocus() 
    {
        // Enter and exit test the same motor engine, fetched once in the constructor, so without
        // it both the lock and the speed change are skipped on both sides.
        if (m_motorEngine == null)
        {
            return;
        }
        
        if(m_rollBlock)
        {
            m_sem.Lock();
        }

        m_actor.AffectMoveSpeed(-m_slowPower);
    }
    public override void OnExitFocus()
    {
        if (m_motorEngine == null)
        {
            return;
        }

        if (m_rollBlock)
        {
            m_sem.Unlock();
        }

        m_actor.AffectMoveSpeed(m_slowPower);
    }
    public override float GetPriority()
    {
 	    return this.m_slowPower;
    }
}
