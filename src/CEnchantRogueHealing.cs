/*
 * Each time a rogue backstab starts, every player is healed by m_healValue, with the hero as the
 * heal source.
 */
using UnityEngine;

public class CEnchantRogueHealing : CClassSpecificEnchantmentDefinition
{
	public int m_healValue = 0;

	override public void Enchant(CHeroActor actor)
	{
		actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, 
			(EEvents id, object data)=>
			{
				CGameplayUtilities.ExecuteOnEveryPlayer(new CHealCmd(actor, m_healValue), true);
			}
		);
	}
}
