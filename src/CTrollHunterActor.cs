/*
 * Basic melee enemy; possession removes its melee cooldown and multiplies its range by 1.5, for
 * example 4 becomes 6.
 */
using UnityEngine;

public class CTrollHunterActor : CEnemyActor
{
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		
		// Speed up melee frames
		CMeleeAttack att = GetComponent<CMeleeAttack>();
		if(att)
		{
			att.SetCooldown(0);
			att.m_range *= 1.5f;
		}
	}
	
	public override bool IsBasicEnemy()
	{
		return true;
	}
}
