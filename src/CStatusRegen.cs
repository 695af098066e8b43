/*
 * Heals the actor while in focus: each tick adds frame time, and once more than half a second has
 * built up it applies negative damage of half the power and resets the timer.
 */
using UnityEngine;

public class CStatusRegen : CTimeBasedStatus, IClockedStatus
{
    int m_power;
    float m_timer = 0;
    bool m_active = false;
    CGPLife m_life;
    public CStatusRegen(CActor p_actor, float dueTime, int p_power, bool isPermanent) : base(p_actor, dueTime, isPermanent, true) 
    { 
        m_power = p_power;
        m_life = p_actor.GetComponent<CGPLife>();
    }
    public override void OnEnterFocus() { m_active = true; m_timer = 0; }
    public override void OnExitFocus() { m_active = false; }
    public void Tick()
    {
        if (m_active)
        {
            m_timer += Time.deltaTime;

            if (m_timer > .5f)
            {
                // Integer division: power 5 gives -5/2 = -2, so 2 life every half second.
                m_life.TakeDamage(-m_power/2);
                m_timer = 0;
            }
        }
        else
            m_timer = 0;
    }
}
