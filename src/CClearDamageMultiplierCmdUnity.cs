/// <summary>
/// Builds a command that clears the damage multiplier, passing it the given actor.
/// </summary>
public class CClearDamageMultiplierCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CClearDamageMultiplerCmd(actor);
	}
}
