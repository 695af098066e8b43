/*
 * Tracks whether the actor is riding a CRideActor. While riding, the actor's MOVE, TURN and RIDE
 * rules stay locked through one semaphore; only the riding flag is replicated.
 */
using UnityEngine;

public class CGPCanRide : CActorComponent
{
    private CRideActor m_actualRide;
    private IRulesSemaphore m_sem;
    private bool m_ridingOut;
    private bool m_isRiding;
   

    public void RideIn(CRideActor ra)
    {
        // Nothing happens when the rules refuse RIDE or when the ride is null.
        if (!Actor.CanAnd(ERules.RIDE))
        {
            return;
        }

        if(ra)
        {
            m_actualRide = ra;
            m_isRiding = true;
            m_sem.Lock();
            Actor.TriggerEvent(EEvents.RIDING_IN, ra);
        }
    }

    public void RideOut()
    {
        if(!IsRiding())
            return;

        Actor.TriggerEvent(EEvents.RIDING_OUT, m_actualRide);
        // Set for the length of the ride-out command so IsRiding reads false while it runs. All
        // riding state is cleared once the command returns.
        m_ridingOut = true;
        m_actualRide.ExternalExecute(new CRideOutCmd(Actor));
        m_ridingOut = false;
        m_isRiding = false;
        m_sem.Unlock();
        m_actualRide = null;
    }

    public bool IsRiding()
    {
        return m_isRiding && !m_ridingOut;
    }

    public CRideActor GetRideActor()
    {
        return m_actualRide;
    }

    private void Awake()
    {
        // The semaphore is fetched once here; RideIn locks it and RideOut unlocks it.
        m_sem = Actor.GetSemaphore(new[] { ERules.MOVE, ERules.TURN, ERules.RIDE });
    }

    #region Serialization
    public override bool HasSomethingToSerialize()
    {
        return true;
    }

    public override void Serialize(BitStream bts)
    {
        base.Serialize(bts);
        // Only the flag goes through the stream, not the ride reference. Deserialize makes the
        // same ref call, because a BitStream reads or writes depending on its direction.
        bts.Serialize(ref m_isRiding);
    }

    public override void Deserialize(BitStream bts)
    {
        base.Deserialize(bts);
        bts.Serialize(ref m_isRiding);
    }
    #endregion
}
