/*
 * A singleton timed status that heals or damages its actor in quarter-second steps while in focus.
 * Positive rates heal and any other value deals damage, each step coming from the status's Source.
 */
using UnityEngine;

public class CStatusChangeLifeOverTime : CTimeBasedStatus, IClockedStatus
{
    private int m_lifeChangePerSecond;

    private float m_timer = 0f;

    private bool m_active = false;

    public CStatusChangeLifeOverTime(CActor p_actor, float p_duration, int damagePerSecond, bool isPermanent) : base(p_actor, p_duration, isPermanent, true)
    {
        this.m_lifeChangePerSecond = damagePerSecond;
    }

    public override void OnEnterFocus()
    {
        this.m_active = true;
        // Each new focus starts a fresh quarter-second count.
        this.m_timer = 0.0f;
    }

    public override void OnExitFocus()
    {
        this.m_active = false;
    }

    public void Tick()
    {
        if (this.m_active)
        {
            this.m_timer += Time.deltaTime;
            // A step fires once more than 0.25 s has gathered, and any excess time is dropped on
            // reset. Integer division applies: a rate of 10 gives steps of 2, about 8 per second,
            // and rates from −3 to 3 give steps of 0.
            if (this.m_timer > 0.25f)
            {
                if (this.m_lifeChangePerSecond > 0)
                {
                    this.m_actor.ExternalExecute(new CHealCmd(this.Source, this.m_lifeChangePerSecond / 4));
                }
                else
                {
                    // Negative per-second values are passed as positive damage amounts.
                    this.m_actor.ExternalExecute(new CDamageCmd(this.Source, -this.m_lifeChangePerSecond / 4));
                }

                this.m_timer = 0.0f;
            }
        }
    }
}
