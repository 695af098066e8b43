/*
 * Adds a constant move vector to the actor's motor while in focus and removes the same vector on
 * exit.
 */
using UnityEngine;

public class CStatusSoftPush : CTimeBasedStatus
{
    public Vector3 m_pushForce;
    public CStatusSoftPush(CActor actor, float dueTime, bool isPermanent, Vector3 pushForce) : base(actor, dueTime, isPermanent, false)
    {
        m_pushForce = pushForce;
    }

    public override void OnEnterFocus()
    {
        m_actor.GetComponent<CBaseMotorEngine>().AddMoveVector(m_pushForce);
    }

    public override void OnExitFocus()
    {
        m_actor.GetComponent<CBaseMotorEngine>().AddMoveVector(-m_pushForce);
    }
}
