/// <summary>
/// A singleton timed status. While in focus, each START_ROGUE_BACKSTAB event adds a damage
/// multiplier status lasting m_duration with m_damageBonusMultiplier. That duration is independent
/// of this status's own dueTime, so a 10 s status can grant several 3 s boosts.
/// </summary>
public class CStatusBackstabViolent : CTimeBasedStatus
{
    public float m_duration;

    public float m_damageBonusMultiplier;

    public CStatusBackstabViolent(CActor actor, float dueTime, bool isPermanent, float duration, float damageBonus) : base(actor, dueTime, isPermanent, true)
    {
        this.m_damageBonusMultiplier = damageBonus;
        this.m_duration = duration;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, new DActorSystemEvent(this.StartNow));
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveEventCallback(EEvents.START_ROGUE_BACKSTAB, new DActorSystemEvent(this.StartNow));
    }

    private void StartNow(EEvents id, object data)
    {
        this.m_actor.AddStatus(new CStatusDamageMultipler(this.m_actor, this.m_duration, false, this.m_damageBonusMultiplier));
    }
}
