/// <summary>
/// Builds a slow command from the inherited permanent flag plus the slow power, duration and
/// roll-block flag.
/// </summary>
public class CSlowCmdUnity : CStatusCmdUnity
{
    public float m_slowPower;
    public float m_slowDuration;
    public bool m_rollBlock;
    public override CBaseCmd GetCommand(CActor actor)
    {
        return new CSlowCmd(actor, this.m_isPermanent, m_slowPower, m_slowDuration, m_rollBlock);
    }
}
