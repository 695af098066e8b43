/// <summary>
/// Builds a push command from the configured power, type and friction, which defaults to 20.
/// </summary>
public class CPushCmdUnity : CBaseCmdUnity
{
	public float m_power;
	public float m_friction = 20;
	public EPushHitType m_type;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CPushCmd(actor, m_power, m_friction, m_type);
	}
}
