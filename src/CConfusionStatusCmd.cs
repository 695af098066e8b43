/// <summary>
/// Command that confuses the target with a CStatusConfused of the stored duration and permanence,
/// but only when the target does not already have that status.
/// </summary>
public class CConfusionStatusCmd : CStatusCmd
{
    public float m_duration;

   
    public CConfusionStatusCmd(CActor source, bool isPermanent,float duration)
        : base(source, isPermanent)
    {
        m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        if (!actor.HasStatus<CStatusConfused>())
        actor.AddStatus(Source, new CStatusConfused(actor, m_duration, m_isPermanent));
    }
}
