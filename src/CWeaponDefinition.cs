/*
 * Builds a weapon description with path Equipments/Weapons/ plus the asset name, and carries
 * m_weaponType with the class, initial flag, gold cost and bundle.
 */
using UnityEngine;

public class CWeaponDefinition : CHeroEquipmentDefinition
{
	public EWeaponTypes 		m_weaponType;

	public CWeaponDefinition()
	{

	}

	public override IItemDescription GetDescription()
	{
		return new CWeaponDescription(name, EEquipmentType.WEAPON, m_equipClass, "Equipments/Weapons/" + name, m_isInitial, m_goldCost, m_weaponType,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName)); 
	}
}
