/*
 * A singleton timed fire effect. While in focus, each Tick adds frame time; once more than half a
 * second has gathered, it deals m_damageOverHalfSecond fire damage from Source and restarts the
 * count. Ticks outside focus leave the count untouched.
 */
using UnityEngine;

public class CStatusBurnDamage : CTimeBasedStatus, IClockedStatus
{
    public int m_damageOverHalfSecond;

    private bool m_active;
    private float m_time;

    /// <summary>
    /// A time of 2 becomes a 2.1 s due time, which fits four hits at just over 0.5 s each.
    /// </summary>
    public CStatusBurnDamage(CActor p_actor, int damageOverHalfSecond, float time, bool isPermanent) : base(p_actor, time + 0.1f, isPermanent, true)
    {
        this.m_damageOverHalfSecond = damageOverHalfSecond;
    }

    public override void OnEnterFocus()
    {
        this.m_active = true;
    }

    public override void OnExitFocus()
    {
        this.m_active = false;
    }

    public void Tick()
    {
        if (this.m_active)
        {
            this.m_time += Time.deltaTime;
            if (this.m_time > 0.5f)
            {
                this.m_time = 0;
                this.m_actor.ExternalExecute(new CDamageCmd(this.Source, this.m_damageOverHalfSecond, EDamageType.FIRE));
            }
        }
    }

    public override float GetPriority()
    {
        return m_damageOverHalfSecond;
    }
}
