/*
 * Base for weapon enchantments. Its description always uses the weapon enchant type and the path
 * Equipments/Enchants/Weapon/ plus the asset name, with the bundle looked up by name.
 */
using UnityEngine;

public abstract class CWeaponEnchantmentDefinition : CEnchantmentDefinition 
{
	protected CWeaponEnchantmentDefinition()
	{}

	override public IItemDescription GetDescription()
	{
		return new CEnchantmentDescription (
			name, 		
			EEquipmentType.WEAPON_ENCHAN, 
			m_equipClass, 
			"Equipments/Enchants/Weapon/" + name, 
			m_isInitial, 
			m_goldCost, 
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName)
		);
	}
}
