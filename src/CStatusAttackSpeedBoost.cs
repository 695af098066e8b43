/// <summary>
/// While in focus, adds m_power to the actor's attack speed and subtracts it on exit. Priority
/// equals the power, and the status is built as a non-singleton.
/// </summary>
public class CStatusAttackSpeedBoost : CTimeBasedStatus
{
    private float m_power;

    public CStatusAttackSpeedBoost(CActor actor, float dueTime, float power, bool isPermanent) : base(actor, dueTime, isPermanent, false)
    {
        this.m_power = power;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.AffectAttackSpeed(this.m_power);
    }

    public override void OnExitFocus()
    {
        this.m_actor.AffectAttackSpeed(-this.m_power);
    }

    public override float GetPriority()
    {
        return this.m_power;
    }
}
