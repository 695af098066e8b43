/// <summary>
/// Command that adds to the target a critical-chance status built from the stored duration, the
/// stored bonus and the permanence flag given to the base class, credited to m_source.
/// </summary>
public class CChangeCriticalStatusCmd : CStatusCmd
{
    public float m_duration;
    public float m_criticalBonus;


    public CChangeCriticalStatusCmd(CActor source, float duration, bool isPermanent, float criticalBonus)
        : base(source, isPermanent)
    {
	m_duration = duration;
        m_criticalBonus = criticalBonus;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.m_source, new CStatusChangeCriticalChance(actor, m_duration, m_isPermanent, m_criticalBonus));
    }
}
