/// <summary>
/// Adds an aggression-toggle status to the target for m_duration, credited to this command's
/// source, with false as its flag.
/// </summary>
public class CWarriorTauntCmd : CBaseCmd
{
    public float m_duration;

    public CWarriorTauntCmd(CActor source, float duration) : base(source)
    {
        this.m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source, new CStatusToggleAggression(actor, m_duration, false));
    }
}
