/// <summary>
/// Builds a command that clears cooldown status, passing it the given actor.
/// </summary>
public class CClearCooldownStatusCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CClearCooldownStatusCmd(actor);
	}
}
