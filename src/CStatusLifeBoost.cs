/*
 * Adds the given power to the actor's maximum life while in focus and subtracts it on exit,
 * looking up the life component each time.
 */
using UnityEngine;

public class CStatusLifeBoost : CBaseStatus 
{
    int m_power;
    public CStatusLifeBoost(CActor actor, int p_power, bool isPermanent) : base(actor, isPermanent, false)
    {
        m_power = p_power;
    }
    public override void OnEnterFocus()
    {
        m_actor.GetComponent<CGPLife>().ChangeMaxLife(m_power);
    }
    public override void OnExitFocus()
    {
        m_actor.GetComponent<CGPLife>().ChangeMaxLife(-m_power);
    }

    public override float GetPriority()
    {
        return 1;
    }
}
