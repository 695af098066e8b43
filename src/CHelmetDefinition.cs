/*
 * Builds a helmet description with path Equipments/Helmet/ plus the asset name, plus class,
 * initial flag, gold cost and an item bundle looked up by name.
 */
using UnityEngine;

public class CHelmetDefinition : CHeroEquipmentDefinition
{
	public CHelmetDefinition()
	{

	}

	public override IItemDescription GetDescription()
	{
		return new CItemDescription(name, EEquipmentType.HELMET, m_equipClass, "Equipments/Helmet/" + name, m_isInitial, m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(name, m_bundleName));
	}
}
