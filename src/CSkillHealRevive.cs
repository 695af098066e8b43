/*
 * Heals or revives every player-layer actor within m_area of the caster when the super skill
 * deploys. Each actor is handled once: dead ones get a raise command and living ones get a heal,
 * both using m_healingPower.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSkillHealRevive : CSuperSkill2
{
	public int m_healingPower = 0;
	public float m_area = 5.0f;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		
		Collider[] collidersToHeal = Physics.OverlapSphere(transform.position,
		                                                   m_area,
		                                                   CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
		
		List<GameObject> objectsToHeal = new List<GameObject>();
		
		foreach(Collider collider in collidersToHeal)
		{
			if(null == collider) continue;
			// An actor with several colliders shows up several times in the overlap result, so
			// this list keeps it from being healed twice.
			if(objectsToHeal.Contains(collider.gameObject)) continue;
			
			CActor actorToHeal = collider.GetComponent<CActor>();
			if(!actorToHeal) continue;
			
			objectsToHeal.Add(collider.gameObject);
			
			if(actorToHeal.IsDead())
				actorToHeal.ExternalExecute(new CRaisePlayerCmd (Actor, m_healingPower));
			else
				actorToHeal.ExternalExecute(new CHealCmd (Actor, m_healingPower));
		}
	}
}
