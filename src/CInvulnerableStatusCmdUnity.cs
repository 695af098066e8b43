/// <summary>
/// Builds an invulnerability command from the configured duration and permanent flag.
/// </summary>
public class CInvulnerableStatusCmdUnity : CBaseCmdUnity
{
	public float m_duration;
	public bool m_isPermanent;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CInvulnerableStatusCmd(actor, m_duration, m_isPermanent);
	}
}
