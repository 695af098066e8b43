/// <summary>
/// Builds a heal command with the configured heal power for the given actor.
/// </summary>
public class CHealCmdUnity : CBaseCmdUnity
{
	public int m_healPower;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CHealCmd(actor, m_healPower);
	}
}
