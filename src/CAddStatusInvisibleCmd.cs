/// <summary>
/// Command that stores a duration, a permanence flag and a vanish time, then on execution adds a
/// new CStatusInvisible built from them to the target, crediting the source actor.
/// </summary>
public class CAddStatusInvisibleCmd : CStatusCmd
{
    public float m_timeToVanish;
    public float m_duration;


    public CAddStatusInvisibleCmd(CActor source, float duration, bool isPermanent, float timeToVanish)
        : base(source, isPermanent)
    {
	m_duration = duration;
	m_timeToVanish = timeToVanish;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source, new CStatusInvisible(actor, m_duration, m_isPermanent, m_timeToVanish));
    }
}
