/// <summary>
/// A singleton timed status that adds a flat damage bonus to the actor while in focus and removes
/// the same amount on exit.
/// </summary>
public class CStatusDamageBonus : CTimeBasedStatus
{
    private int m_damageBonus;

    public CStatusDamageBonus(CActor p_actor, float dueTime, bool isPermanent, int bonus) : base(p_actor, dueTime, isPermanent, true)
    {
        this.m_damageBonus = bonus;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.ChangeDamageBonus(this.m_damageBonus);
    }

    public override void OnExitFocus()
    {
        this.m_actor.ChangeDamageBonus(-this.m_damageBonus);
    }
}
