/*
 * Non-singleton timed status. While focused, it locks walking, attacking, casting, turning,
 * rolling and interacting through one semaphore and interrupts current actions; exit unlocks them.
 * m_stunType records the element that caused it.
 */
using UnityEngine;

public class CStunnedStatus : CTimeBasedStatus
{
    private IRulesSemaphore m_semaphore;
	public EDamageType m_stunType;

    public CStunnedStatus(CActor p_actor, float p_duration, bool isPermanent, EDamageType stunType)
		: base(p_actor, p_duration, isPermanent, false)
    {
        m_semaphore = m_actor.GetSemaphore( ERules.WALK, ERules.ATTACK, ERules.CAST, ERules.TURN, ERules.ROLL, ERules.INTERACT);
		m_stunType = stunType;
    }

    public override void OnEnterFocus()
    {
        m_semaphore.Lock();
        m_actor.TriggerEvent(EEvents.INTERRUPT_ALL);
    }

    public override void OnExitFocus()
    {
        m_semaphore.Unlock();
    }
}
