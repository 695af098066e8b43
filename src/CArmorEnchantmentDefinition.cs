/*
 * Base for armor enchantments that reports them as ARMOR_ENCHAN items, with the asset name as id
 * and a resource path under Equipments/Enchants/Armor.
 */
using UnityEngine;

public abstract class CArmorEnchantmentDefinition : CEnchantmentDefinition
{
	public override IItemDescription GetDescription()
	{
		CItemDescription itemDescription = new CEnchantmentDescription(
			this.name,
			EEquipmentType.ARMOR_ENCHAN,
			m_equipClass,
			"Equipments/Enchants/Armor/" + this.name,
			m_isInitial,
			m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(this.name, m_bundleName)
		); 

		return itemDescription;
	}
}
