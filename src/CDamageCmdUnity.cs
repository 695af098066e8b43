/// <summary>
/// Builds a damage command from the configured amount, type and hit intensity, with the armor flag
/// defaulting to true.
/// </summary>
public class CDamageCmdUnity : CBaseCmdUnity
{
	public int m_damage;
	public CHitInflictInfo m_intensity;
	public EDamageType m_damageType;
	public bool m_useArmor = true;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CDamageCmd(actor, m_damage, m_damageType, m_useArmor, m_intensity);
	}
}
