/*
 * Listens for global enemy hit events, and for each hit dealt by this hero rolls m_chance to
 * radially push the target.
 */
using UnityEngine;

public class CEnchantWeaponBear : CWeaponEnchantmentDefinition
{
	public float m_chance = 0.2f;

	public float m_pushForce = 20f;
	public float m_pushFriction = 20f;

	override public void Enchant(CHeroActor actor)
	{
		CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.ENEMY_HIT_TAKEN, 
			(EInteractiveGameEvent id, CActor source, CActor target, object[] data)=>
			{
				// The callback is global and fires for every enemy hit, so this source check keeps
				// hits from other actors out.
				if(source == actor)
				{
					if(Random.value <= m_chance)
					{
						// The push uses the hero as its source, with m_pushForce and
						// m_pushFriction.
						target.ExternalExecute(new CPushCmd(source, m_pushForce, m_pushFriction, EPushHitType.RADIAL_PUSH));
					}
				}
			}
		);
	} 
}
