/// <summary>
/// Builds a damage-multiplier change from the configured percentage for the given actor.
/// </summary>
public class CChangeDamageMultiplierCmdUnity : CBaseCmdUnity
{
	public float m_perc;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CChangeDamageMultiplierCmd(actor, m_perc);
	}
}
