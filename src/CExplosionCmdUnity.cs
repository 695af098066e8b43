/// <summary>
/// Builds a CDamageCmd from amount, intensity and type through the overload that takes no armor
/// flag.
/// </summary>
public class CExplosionCmdUnity : CBaseCmdUnity
{
	public int m_damage;
	public CHitInflictInfo m_intensity;
	public EDamageType m_damageType;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CDamageCmd(actor, m_damage, m_intensity, m_damageType);
	}
}
