/// <summary>
/// Builds a command that removes invulnerable status, passing it the given actor.
/// </summary>
public class CClearInvunerableStatusCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CRemoveInvunerableStatusCmd(actor);
	}
}
