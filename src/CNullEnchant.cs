/*
 * An enchantment whose Enchant does nothing. Its description has an empty resource path and an
 * enchant type picked by asset name.
 */
using UnityEngine;

public class CNullEnchant : CEnchantmentDefinition
{

	override public void Enchant(CHeroActor actor)
	{

	} 

	override public IItemDescription GetDescription()
	{
		// Only the exact name _nullWeaponEnchant gives a weapon enchant type; any other name falls
		// to armor enchant.
		if (name == "_nullWeaponEnchant")
		{
			return new CEnchantmentDescription (
				name, 		
				EEquipmentType.WEAPON_ENCHAN, 
				m_equipClass, string.Empty, 
				m_isInitial, 
				m_goldCost,
				CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName)
			);
		}
		else 
		{
			return new CEnchantmentDescription (
				name, 		
				EEquipmentType.ARMOR_ENCHAN, 
				m_equipClass, string.Empty, 
				m_isInitial, 
				m_goldCost,
				CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName)
			);
		}
	}
}
