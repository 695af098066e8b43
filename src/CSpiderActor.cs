/*
 * Spider enemy that stores a webbed target and writes it to the blackboard as its focus target.
 * Possession sets its precise ranged attack cooldown to 7.
 */
using UnityEngine;

public class CSpiderActor : CSpecialEnemyActor
{
	public Transform   m_webbed = null;
	
	public void SetTarget(Transform t)
	{
		// The field is set even when no blackboard component exists.
		m_webbed = t;
		
		CBlackBoard blackboard = GetComponent<CBlackBoard>();
		if(blackboard != null)
			blackboard.Write(EBlackboardVar.FOCUS_TARGET, t);
	}
	
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		
		// Speed up web
		GetComponent<CPreciseRangedAttack>().SetCooldown(7);
	}
	
	public GameObject m_webPrefab;
	public override string GetActorName()
	{
		return "Spider";
	}
}
