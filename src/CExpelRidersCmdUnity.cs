/// <summary>
/// Builds a command that expels riders, passing it the given actor.
/// </summary>
public class CExpelRidersCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CExpelRidersCmd(actor);
	}
}
