/// <summary>
/// While in focus, listens to the actor's roll events. Each ON_ROLLING event adds a 10 s
/// invincibility status and keeps the returned reference, and ON_ROLL_INTERRUPT removes exactly
/// that status. Exit unhooks both events. Priority is fixed at 1.
/// </summary>
public class CInvulnerableOnRollStatus : CBaseStatus
{
    private CBaseStatus m_status;

    public CInvulnerableOnRollStatus(CActor actor, bool isPermanent) : base(actor, isPermanent, false)
    {
    }

    public override void OnEnterFocus()
    {
        this.m_actor.RegisterCallback(EEvents.ON_ROLLING, new DActorSystemEvent(this.InvStart));
        this.m_actor.RegisterCallback(EEvents.ON_ROLL_INTERRUPT, new DActorSystemEvent(this.InvEnd));
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveEventCallback(EEvents.ON_ROLLING, new DActorSystemEvent(this.InvStart));
        this.m_actor.RemoveEventCallback(EEvents.ON_ROLL_INTERRUPT, new DActorSystemEvent(this.InvEnd));
    }

    private void InvStart(EEvents id, object data)
    {
        this.m_status = this.m_actor.AddStatus(new CStatusInvincible(this.m_actor, 10f, false));
    }

    private void InvEnd(EEvents id, object data)
    {
        this.m_actor.RemoveThisStatusOnly(this.m_status);
    }

    public override float GetPriority()
    {
        return 1f;
    }
}
