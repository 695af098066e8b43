/// <summary>
/// Builds a command that clears soft-push status, passing it the given actor.
/// </summary>
public class CClearSoftPushStatusCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CClearSoftPushStatusCmd(actor);
	}
}
