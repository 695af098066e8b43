/// <summary>
/// Builds a command that clears slow, passing it the given actor.
/// </summary>
public class CClearSlowCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CClearSlowCmd(actor);
	}
}
