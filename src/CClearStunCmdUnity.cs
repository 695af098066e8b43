/// <summary>
/// Builds a stun-removal command; the inherited permanent flag is not passed to it.
/// </summary>
public class CClearStunCmdUnity : CStatusCmdUnity
{
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CRemoveStunCmd(actor);
	}
}
