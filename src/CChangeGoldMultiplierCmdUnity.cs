/// <summary>
/// Builds a gold-multiplier change from the configured percentage for the given actor.
/// </summary>
public class CChangeGoldMultiplierCmdUnity : CBaseCmdUnity
{
	public float m_perc;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CChangeGoldMultiplierCmd(actor, m_perc);
	}
}
