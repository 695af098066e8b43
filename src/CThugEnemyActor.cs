/*
 * Basic melee enemy; on possession its melee attack gets a 0.3 cooldown and is made ready at once.
 */
using UnityEngine;

public class CThugEnemyActor : CEnemyActor
{
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		
		// Speed up melee frames
		CMeleeAttack att = GetComponent<CMeleeAttack>();
		if(att)
		{
			att.SetCooldown(0.3f);
			att.ForceReady();
		}
	}
	
	public override bool IsBasicEnemy()
	{
		return true;
	}
}
