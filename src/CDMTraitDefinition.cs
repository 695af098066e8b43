/*
 * Describes a trait as a DM_CARD item, with the trait enum's name as id and bundle key.
 */
using UnityEngine;

public class CDMTraitDefinition : CDMItemDefinition
{
	public EDMTrait m_trait;
	
	public override IItemDescription GetDescription()
	{
		return new CDMTraitItemDescription(
			m_trait.ToString(),
			EEquipmentType.DM_CARD,
			m_isInitial,
			m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(m_trait.ToString(), m_bundleName),
			m_trait
		); 
	}
}
