/// <summary>
/// Builds a shield-break command, passing it the given actor.
/// </summary>
public class CShieldBreakCmdUnity : CBaseCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CShieldBreakCmd(actor);
	}
}
