/*
 * Describes a possession ability as a DM_CARD item, using the ability enum's name as its id and
 * for the bundle lookup.
 */
using UnityEngine;

public class CDMPossessAbilityDefinition : CDMItemDefinition
{
	public EDMPossessionAbilities m_possessAbility;
	
	public override IItemDescription GetDescription ()
	{
		return new CDMPossessAbilityDescription(
			m_possessAbility.ToString(),
			EEquipmentType.DM_CARD,
			m_isInitial,
			m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(m_possessAbility.ToString(), m_bundleName),
			m_possessAbility
		);
	}
}
