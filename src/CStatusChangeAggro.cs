/// <summary>
/// While in focus, adds m_aggroValue as an exclusive aggro bonus for the actor in the shared aggro
/// table and removes the same amount on exit.
/// </summary>
public class CStatusChangeAggro : CTimeBasedStatus
{
    private float m_aggroValue;

    public CStatusChangeAggro(CActor actor, float dueTime, float aggroValue, bool isPermanent) : base(actor, dueTime, isPermanent, false)
    {
        this.m_aggroValue = aggroValue;
    }

    public override void OnEnterFocus()
    {
        CAggroTable.GetInstance().ChangeAggroExclusiveBonus(this.m_actor, this.m_aggroValue);
    }

    public override void OnExitFocus()
    {
        CAggroTable.GetInstance().ChangeAggroExclusiveBonus(this.m_actor, -this.m_aggroValue);
    }
}
