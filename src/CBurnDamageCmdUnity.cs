/// <summary>
/// Builds a burn command from the configured damage per half second and the duration.
/// </summary>
public class CBurnDamageCmdUnity : CBaseCmdUnity
{
	public int m_damageOverHalfSecond;
	public float m_duration;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CBurnDamageCmd(actor, m_damageOverHalfSecond, m_duration);
	}
}
