/// <summary>
/// Builds a sheep-turret command from the configured damage and hit inflict info.
/// </summary>
public class CSheepTurretCmdUnity : CBaseCmdUnity
{
    public int m_damage;
    public CHitInflictInfo m_hitInflict;
    public override CBaseCmd GetCommand(CActor actor)
    {
        return new CSheepTurretCmd(actor, m_damage, m_hitInflict);
    }
}
