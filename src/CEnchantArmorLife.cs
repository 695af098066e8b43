/*
 * Adds one extra ticket to the game director's party system when enchanting.
 */
using UnityEngine;

public class CEnchantArmorLife : CArmorEnchantmentDefinition
{
	public int m_bonusLifes = 1;

	override public void Enchant(CHeroActor actor)
	{
        
        CGameDirector.GetInstance().GetPartySystem().AddExtraTicket(1);
	} 
}
