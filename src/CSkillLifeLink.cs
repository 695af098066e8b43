/*
 * Gives each link object a life-steal command using the link's damage per hit and
 * m_conversionRate.
 */
using UnityEngine;

public class CSkillLifeLink : CSkillBaseLink
{
	public float m_conversionRate = 0.0f;

	protected override void SpecificChanges(ref GameObject go)
	{
		go.GetRequiredComponent<CCommandHolder>().AddCommand(
			new CLifeStealCmd(Actor, m_damagePerHit, m_conversionRate));
	}
}
