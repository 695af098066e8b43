/*
 * Builds a damage command like the plain damage component, but also passes a collider that marks
 * the affected area.
 */
using UnityEngine;

public class CDamageFromAreaCmdUnity : CBaseCmdUnity
{
	public int m_damage;
	public CHitInflictInfo m_intensity;
	public EDamageType m_damageType;
	public bool m_useArmor = true;
	public Collider m_area;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CDamageFromAreaCmd(actor, m_damage, m_damageType, m_useArmor, m_intensity, m_area);
	}	
}
