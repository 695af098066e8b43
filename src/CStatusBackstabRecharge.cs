/// <summary>
/// A non-permanent singleton status with no timer of its own. While in focus, every
/// START_ROGUE_BACKSTAB event on the actor adds a CStatusInstantNextCooldown to it. Priority is
/// fixed at 1.
/// </summary>
public class CStatusBackstabRecharge : CBaseStatus
{
    public CStatusBackstabRecharge(CActor actor) : base(actor, false, true)
    {
    }

    public override void OnEnterFocus()
    {
        this.m_actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, new DActorSystemEvent(this.Start));
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveEventCallback(EEvents.START_ROGUE_BACKSTAB, new DActorSystemEvent(this.Start));
    }

    private void Start(EEvents id, object data)
    {
        this.m_actor.AddStatus(new CStatusInstantNextCooldown(this.m_actor));
    }

    public override float GetPriority()
    {
        return 1f;
    }
}
