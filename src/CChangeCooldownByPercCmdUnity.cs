/// <summary>
/// Builds a cooldown-change command from the configured percentage for the given actor.
/// </summary>
public class CChangeCooldownByPercCmdUnity : CBaseCmdUnity
{
	public float m_perc;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CChangeCooldownByPercCmd(actor, m_perc);
	}
}
