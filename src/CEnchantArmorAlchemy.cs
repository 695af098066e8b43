/*
 * Registers a hero callback so that each time the hero passes a kill door, the super count changes
 * by m_bonusPotions.
 */
using UnityEngine;

public class CEnchantArmorAlchemy : CArmorEnchantmentDefinition
{
	private CActor m_actor;
	public int m_bonusPotions = 1;

	override public void Enchant(CHeroActor actor)
	{
		m_actor = actor;
		m_actor.RegisterCallback(EEvents.HERO_PASS_KILL_DOOR, 
			(EEvents id, object data)=>
			{
				m_actor.ExternalExecute(new CChangeSuperCountCmd(m_actor, m_bonusPotions));
			}
		);
	} 
}
