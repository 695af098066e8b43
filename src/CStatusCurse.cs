/// <summary>
/// While in focus, lowers the actor's armor by m_armorRed and restores it on exit; the reduction
/// amount doubles as priority.
/// </summary>
public class CStatusCurse : CTimeBasedStatus
{
    private float m_armorRed;

    public CStatusCurse(CActor actor, float dueTime, float armorRed, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
        this.m_armorRed = armorRed;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.ChangeArmor(-this.m_armorRed);
    }

    public override void OnExitFocus()
    {
        this.m_actor.ChangeArmor(this.m_armorRed);
    }

    public override float GetPriority()
    {
        return this.m_armorRed;
    }
}
