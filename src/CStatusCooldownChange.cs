/// <summary>
/// While in focus, changes the actor's cooldowns by m_percentage and reverses it on exit. Priority
/// is the negated percentage, so −0.3 gives 0.3.
/// </summary>
public class CStatusCooldownChange : CTimeBasedStatus
{
    private float m_percentage;

    public CStatusCooldownChange(CActor p_actor, float dueTime, bool isPermanent, float p_perc) : base(p_actor, dueTime, isPermanent, true)
    {
        this.m_percentage = p_perc;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.ChangeCooldownByPerc(this.m_percentage);
    }

    public override void OnExitFocus()
    {
        this.m_actor.ChangeCooldownByPerc(-this.m_percentage);
    }

    public override float GetPriority()
    {
        return -this.m_percentage;
    }
}
