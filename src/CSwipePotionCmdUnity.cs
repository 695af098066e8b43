/// <summary>
/// Builds a potion-swipe command from the configured damage, intensity and type, and a potion count
/// that defaults to one.
/// </summary>
public class CSwipePotionCmdUnity : CBaseCmdUnity
{
	public int m_potions = 1;
	public int m_damage;
	public CHitInflictInfo m_intensity;
	public EDamageType m_damageType;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CSwipePotionCmd(actor, m_potions, m_damage, m_intensity, m_damageType);
	}
}
