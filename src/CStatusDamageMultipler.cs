/// <summary>
/// A singleton timed status that adds m_percentage to the actor's damage multiplier while in focus
/// and subtracts it on exit.
/// </summary>
public class CStatusDamageMultipler : CTimeBasedStatus
{
    private float m_percentage;

    public CStatusDamageMultipler(CActor p_actor, float dueTime, bool isPermanent, float p_perc) : base(p_actor, dueTime, isPermanent, true)
    {
        this.m_percentage = p_perc;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.ChangeDamageMultiplier(this.m_percentage);
    }

    public override void OnExitFocus()
    {
        this.m_actor.ChangeDamageMultiplier(-this.m_percentage);
    }
}
