/// <summary>
/// Builds a stun command from the permanent flag, duration, roll-evade flag and stun type.
/// </summary>
public class CStunCmdUnity : CStatusCmdUnity
{
	public float m_duration;
	public bool m_rollEvade;
	public EDamageType m_stunType;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CStunCmd(actor, m_isPermanent, m_duration, m_rollEvade, m_stunType);
	}
}
