/// <summary>
/// While in focus, shifts the actor's time scale by m_percent and takes the same amount back on
/// exit. The percent doubles as priority, and the status is built as a non-singleton.
/// </summary>
public class CStatusAnimationTimeChange : CTimeBasedStatus
{
    private float m_percent;

    public CStatusAnimationTimeChange(CActor actor, float dueTime, float percent, bool isPermanent) : base(actor, dueTime, isPermanent, false)
    {
        this.m_percent = percent;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.AffectTimeScale(this.m_percent);
    }

    public override void OnExitFocus()
    {
        this.m_actor.AffectTimeScale(-this.m_percent);
    }

    public override float GetPriority()
    {
        return this.m_percent;
    }
}
