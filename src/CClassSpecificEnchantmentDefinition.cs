/*
 * Picks a resource folder from the equip class and builds an enchantment description, where the
 * path is that folder, a slash, then the asset name, with the item bundle looked up by name.
 */
using UnityEngine;

public abstract class CClassSpecificEnchantmentDefinition : CEnchantmentDefinition 
{
	protected CClassSpecificEnchantmentDefinition()
	{}

	override public IItemDescription GetDescription()
	{
		// Warrior is the fallback folder, so any m_equipClass other than MAGE or ROGUE resolves to
		// the Warrior path.
		string classFolder = "Equipments/Enchants/Class/Warrior";
		if (m_equipClass == ECharacterClass.MAGE)
			classFolder = "Equipments/Enchants/Class/Mage";
		else if (m_equipClass == ECharacterClass.ROGUE)
			classFolder = "Equipments/Enchants/Class/Rogue";

		return new CEnchantmentDescription (
			name, 		
			EEquipmentType.CLASS_SPECIFIC_ENCHAN, 
			m_equipClass,
			classFolder + "/" + name, 
			m_isInitial, 
			m_goldCost, 
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName)
		);
	}
}
