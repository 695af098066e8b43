/*
 * Describes a commander card as a DM_CARD item, using the commander enum's name as its id and as
 * the bundle lookup key.
 */
using UnityEngine;

public class CDMCommanderDefinition : CDMItemDefinition
{   
	public EDMCommander m_commander;
	
	public override IItemDescription GetDescription ()
	{
		return new CDMCommanderItemDescription(
			m_commander.ToString(),
			EEquipmentType.DM_CARD,
			m_isInitial,
			m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(m_commander.ToString(), m_bundleName),
			m_commander
		);
	}
}
