/// <summary>
/// Builds a revive command with the configured life, which defaults to 100.
/// </summary>
public class CReviveCmdUnity : CBaseCmdUnity
{
	public int m_life = 100;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CReviveCmd(actor, m_life);
	}
}
