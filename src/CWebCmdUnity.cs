/// <summary>
/// Builds a web command from the configured lifetime and the inherited permanent flag.
/// </summary>
public class CWebCmdUnity : CStatusCmdUnity
{
	public float m_lifeTime;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CWebCmd(actor, m_lifeTime, m_isPermanent);
	}
}
